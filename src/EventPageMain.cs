/*
 * Picks which event page controller to run. Etude events get the Etude controller and every other
 * event type gets the main controller; one object is activated and the other deactivated before
 * the chosen controller's Init is called.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using UnityEngine;

/// <summary>
/// イベントページメイン処理を呼び分ける。
/// </summary>
public class EventPageMain : MonoBehaviour
{
	[Header("公演・合宿")]
	[SerializeField] private GameObject m_ctrlMain;
	[Header("エチュード")]
	[SerializeField] private GameObject m_ctrlEtude;

	public EventPageMain()
	{
	}

	public void Init(int eventId_)
	{
		Sys.EventType eventType = (Sys.EventType)AppScene<AppSceneEventPage>.Instance.MEventObj.event_type;

		if (eventType == Sys.EventType.Etude)
		{
			m_ctrlMain.SetActive(false);
			m_ctrlEtude.SetActive(true);

			// The component is fetched only after its object has been activated.
			EventPageCtrlEtude evPageCtrlEtude = m_ctrlEtude.GetComponent<EventPageCtrlEtude>();
			evPageCtrlEtude.Init();
		}
		else
		{
			m_ctrlMain.SetActive(true);
			m_ctrlEtude.SetActive(false);

			EventPageCtrlMain evPageCtrlMain = m_ctrlMain.GetComponent<EventPageCtrlMain>();
			evPageCtrlMain.Init();
		}
	}
}
