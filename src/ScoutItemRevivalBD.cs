/*
 * Fills one big-drop revival scout entry from the scout master and wires its buttons. OnStart sets
 * the title and explanation, picks the medal name, medal count and the plate and icon sprites from
 * ticket_item_id1, and writes them into the labels. The info button opens the scout detail page.
 * The active button fetches the scout's change list on its first press, caches it in
 * m_scoutCardIdList, and on each press starts ScoutManager's big-drop revival dialog coroutine
 * with that list.
 */
using Comm;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MScout;
using UnityEngine;

/// <summary>
/// スカウトアイテムリバイバルBD
/// </summary>
public class ScoutItemRevivalBD : MonoBehaviour
{
	#region プロパティー
	/// <summary>Label タイトル</summary>
	public GameObject labelSTitle;
	/// <summary>Label 説明</summary>
	public GameObject labelText;
	/// <summary>Button i</summary>
	public GameObject btnInfo;
	/// <summary>Image バナー</summary>
	public GameObject imgBnr;

	/// <summary>Control BDタイトル</summary>
	public GameObject ctrlBDTitle;
	/// <summary>Control BD数</summary>
	public GameObject ctrlBDNum;
	/// <summary>Control BDベース</summary>
	public GameObject ctrlBDBase;
	/// <summary>Button アクティブ</summary>
	public GameObject btn01;
	/// <summary>Control アクティブインフォラベル</summary>
	public GameObject btn01CtrlBtnLabelInfo;
	/// <summary>Control アクティブメダルアイコン</summary>
	public GameObject btn01CtrlIconMedal;
	/// <summary>Control Indicator</summary>
	public GameObject ctrlIndicator;

	#endregion

	/// <summary>
	/// Null until the first successful change-list response on btn01; after that, presses skip the
	/// request.
	/// </summary>
	private int[] m_scoutCardIdList;

	#region オーバーライド

	/// <summary>開始</summary>
	public void OnStart(int scoutId_)
	{
		MScoutObject scoutMasterData = SysMaster.GetScoutObject(scoutId_);

		labelSTitle.GetComponent<UILabel>().text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, scoutMasterData.scout_name_id);
        labelText.GetComponent<UILabel>().text = SysString.GetD_ScoutText(scoutMasterData.scout_explanation_id.Value);	

		string ticketTitle = string.Empty;
		int ticketGetNum = 0;
		// Only ids 51 to 54 are handled. A null or other id leaves the title empty, the count at 0
		// and both sprites as they were set before.
		int? ticketId = scoutMasterData.ticket_item_id1;
		if(ticketId != null)
		{
			switch(ticketId.Value)
			{
				case 51:
					ticketTitle = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.SpringMedal);
					ticketGetNum = ScoutManager.instance.springBdRevaivalMedal;
					ctrlBDBase.GetComponent<UISprite>().spriteName = "Sc_IconPlate07";
					btn01CtrlIconMedal.GetComponent<UISprite>().spriteName = "Sc_Icon07";
					break;
				case 52:
					ticketTitle = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.SummerMedal);
					ticketGetNum = ScoutManager.instance.summerBdRevaivalMedal;
					ctrlBDBase.GetComponent<UISprite>().spriteName = "Sc_IconPlate08";
					btn01CtrlIconMedal.GetComponent<UISprite>().spriteName = "Sc_Icon08";
					break;
				case 53:
					ticketTitle = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.AutumnMedal);
					ticketGetNum = ScoutManager.instance.autumnBdRevaivalMedal;
					ctrlBDBase.GetComponent<UISprite>().spriteName = "Sc_IconPlate09";
					btn01CtrlIconMedal.GetComponent<UISprite>().spriteName = "Sc_Icon09";
					break;
				case 54:
					ticketTitle = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.WinterMedal);
					ticketGetNum = ScoutManager.instance.winterBdRevaivalMedal;
					ctrlBDBase.GetComponent<UISprite>().spriteName = "Sc_IconPlate10";
					btn01CtrlIconMedal.GetComponent<UISprite>().spriteName = "Sc_Icon10";
					break;
			}
		}

		// ビッグドロップメダルタイトル
		ctrlBDTitle.GetComponent<UILabel>().text = Sys.GetFixedString(ctrlBDTitle.GetComponent<UILabel>(), ticketTitle);
		// ビッグドロップメダル(アクティブ)
		btn01CtrlBtnLabelInfo.GetComponent<UILabel>().text = Sys.GetFixedString(btn01CtrlBtnLabelInfo.GetComponent<UILabel>(), ticketTitle);

		// ビッグドロップメダル数
		ctrlBDNum.GetComponent<UILabel>().text = ticketGetNum.ToString();

		// Handlers are added with +=, so calling OnStart again on the same object adds a second
		// handler to each button.
		AppClickSoundEventClick.Get(btnInfo).onClick += delegate(GameObject go)
		{
			string scoutDetailUrl = ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(scoutDetailUrl, scoutId_);
		};

    	AppClickSoundEventClick.Get(btn01).onClick += delegate (GameObject go)
    	{
            // ScoutManager's _scoutCardIdList is overwritten with the cached list on every press.
            // On the first press that value is null, because the response has not arrived yet.
            ScoutManager.instance._scoutCardIdList = m_scoutCardIdList;
            if(m_scoutCardIdList == null)
            {
                SysRequestScout.ChangeList(scoutId_, 
                    (enStatusCode statusCode)=>
                    {
                        // On failure the error dialog opens and m_scoutCardIdList stays null, so
                        // the next press sends the request again.
                        if(statusCode != enStatusCode.OK)
                        {
                            DialogNetworkError.OpenTop(statusCode);
                            return;
                        }
                        StartCoroutine(ScoutManager.instance.bdRevivalScoutDialogOpen(
							ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list, 
							scoutId_));

						// The list is cached from the same response, after the coroutine has been
						// started.
						m_scoutCardIdList = ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list;
                    }
                );
            }
            else
            {
                StartCoroutine(ScoutManager.instance.bdRevivalScoutDialogOpen(m_scoutCardIdList, scoutId_));
            }
        };
	}
	#endregion
}
