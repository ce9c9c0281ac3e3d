/*
 * Sends one Work/End API request on start with fixed sample values and logs only a successful
 * reply; other status codes fall through silently.
 */
using UnityEngine;
using Comm;
using Comm.Core.Api.Work.End.Request;
using Api = Comm.Api;

public class CommSample01 : MonoBehaviour
{
	private void Start ()
	{
		Main param = new Main ();
		param.get_coin = 1000;
		param.get_item_count = 2;
		param.hash = string.Empty;
		param.workarea_id = 1;
		param.workspot_id = 1;

		ApiCommManager.Instance.Request(Api.enApiType.WorkEnd,
		result =>
		{
			switch (result.StatusCode)
			{
				case Api.enStatusCode.OK:
				Debug.Log("FIN: Work/End");
					break;
				default:
					// 404とか出たらここ
					break;
			}
		},
		param
		);

	}
}
