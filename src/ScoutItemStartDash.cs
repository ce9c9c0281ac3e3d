/*
 * Fills one start-dash scout entry and wires its three buttons. OnStart writes the scout name and
 * explanation, the paid-diamond and choice-medal counts, the price, the deadline built from
 * termDateList, and the days and hours left before it. It greys out the active button when the
 * user's limited-scout records show this scout with period type 2. The info button opens the scout
 * detail page, the active button opens a confirmation dialog for a paid-diamond pull, and the
 * normal button opens the choice dialog, requesting the change list first when ScoutManager holds
 * none.
 */
using System.Collections.Generic;
using Comm;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MScout;
using UnityEngine;

/// <summary>
/// スカウトアイテムスタートダッシュ
/// </summary>
public class ScoutItemStartDash : MonoBehaviour
{
	#region プロパティー
    /// <summary>Label 中タイトル</summary>
    public GameObject labelSTitle;
    /// <summary>Control 制限ラベル</summary>
    public GameObject ctrlLimitLabelLimit;
    /// <summary>Label 開催期間</summary>
    public GameObject labelText;
    /// <summary>Button 情報</summary>
    public GameObject btnInfo;
    /// <summary>Button アクティブ</summary>
    public GameObject btn01;
    /// <summary>Control アクティブ情報ラベル</summary>
    public GameObject btn01CtrlBtnLabelInfo;
    /// <summary>Control アクティブ個数ラベル</summary>
    public GameObject btn01CtrlBtnLabelNum;
    /// <summary>Control アクティブフィルター</summary>
    public GameObject btn01CtrlBtnFilter;
    /// <summary>Button ノーマル</summary>
    public GameObject btn02;
    /// <summary>Control ノーマル情報ラベル</summary>
    public GameObject btn02CtrlBtnLabelInfo;
    /// <summary>Control ノーマル制限ラベル</summary>
    public GameObject btn02CtrlBtnLabelLimit;
    /// <summary>Control ノーマルフィルター</summary>
    public GameObject btn02CtrlBtnFilter;
    /// <summary>ディアペイ数</summary>
    public GameObject ctrlDiaPayLabelNum;
    /// <summary>セレクトチケット数</summary>
    public GameObject ctrlTicketLabelNum;
    /// <summary>Control Indicator</summary>
    public GameObject ctrlIndicator;


    /// <summary>Image バナー</summary>
    public GameObject imgBnr;
	#endregion

	private void Awake()
	{
	}

	private void Update()
	{
	}
	#region オーバーライド
	/// <summary>開始</summary>
	public void OnStart(int scoutId_, List<int> termDateList)
	{
		MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);
		
        labelSTitle.GetComponent<UILabel>().text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, masterScoutData.scout_name_id);

		// termDateList is read as year, month and day at indexes 0, 1 and 2, so it needs at least
		// three entries. The label shows only month/day with a fixed 23:59.
		string dateText = termDateList[1] + "/" + termDateList[2] + " 23:59";
        ctrlLimitLabelLimit.GetComponent<UILabel>().text = Sys.GetFixedString(ctrlLimitLabelLimit.GetComponent<UILabel>(), dateText);

		labelText.GetComponent<UILabel>().text = SysString.GetD_ScoutText(masterScoutData.scout_explanation_id.Value);

		// The paid-diamond and choice-medal counts are read from ScoutManager once, during
		// OnStart.
		ctrlDiaPayLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.DiamondPurchase.ToString();
        ctrlTicketLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.choiceMedal.ToString();
        // スタートダッシュ選抜メダル(アクティブ)
        btn01CtrlBtnLabelInfo.GetComponent<UILabel>().text = Sys.GetFixedString(btn01CtrlBtnLabelInfo.GetComponent<UILabel>(), SysString.GetCommon(FixedStringAppStringCmn.ID.ChoiceMedal));
        btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.purchase_consume.ToString();
        // スタートダッシュ選抜メダル(ノーマル)
        btn02CtrlBtnLabelInfo.GetComponent<UILabel>().text = Sys.GetFixedString(btn02CtrlBtnLabelInfo.GetComponent<UILabel>(), SysString.GetCommon(FixedStringAppStringCmn.ID.ChoiceMedal));
		System.DateTime dt = AppUser.Date;
        // The deadline is 23:59:00 on the given day, and the DateTime constructor throws on an
        // invalid day. Example: a gap of 2 days, 5 hours and 30 minutes gives st.Days 2 and
        // st.Hours 5, and the minutes are dropped. Once the deadline has passed, both parts are
        // negative or zero.
        System.DateTime ti = new System.DateTime(termDateList[0], termDateList[1], termDateList[2], 23, 59, 0);
		System.TimeSpan st = ti - dt;
        btn02CtrlBtnLabelLimit.GetComponent<UILabel>().text = Sys.GetFixedString(btn02CtrlBtnLabelLimit.GetComponent<UILabel>(), st.Days, st.Hours);

		// Records are matched on scout_id. Any match with limited_period_type 2 shows btn01's
		// filter and disables its collider so it takes no clicks. Nothing here turns them back on,
		// and with no records the button stays as it was set before.
		if(SysUser.Instance.u_scout_limited != null)
		{
			int listRange = SysUser.Instance.u_scout_limited.Length;
			List<int> userScoutLimitdList = new List<int>();
			for(int i = 0; i < listRange; i++)
			{
				if(SysUser.Instance.u_scout_limited[i].scout_id == scoutId_)
				{
					userScoutLimitdList.Add(SysUser.Instance.u_scout_limited[i].limited_period_type);
				}
			}
			int range = userScoutLimitdList.Count;
			for(int i = 0; i < range; i++)
			{
				if(userScoutLimitdList[i] == 2)
				{
					btn01CtrlBtnFilter.SetActive(true);
					btn01.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}

		AppClickSoundEventClick.Get(btnInfo).onClick += delegate(GameObject go)
		{
			string scoutDetailUrl = ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(scoutDetailUrl, scoutId_);
		};

		// スタートダッシュ選抜メダル
    	AppClickSoundEventClick.Get(btn01).onClick += delegate (GameObject go)
    	{
			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.SelectMedalSD);
			string paidDiaStr = SysString.GetCommon(FixedStringAppStringCmn.ID.PaidDiamomd);
			// The message format takes four arguments in order: the paid-diamond name, the
			// purchase_consume price, the unit name and the fixed count 10.
			string message = string.Format(
				PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.SelectMedalScoutInfo), 
				paidDiaStr,
				masterScoutData.purchase_consume,
				SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece),
				10
			);
    		// ScoutDialog gets the start-dash scout type, paid-diamond consumption and an OK-only
    		// result button, with 0 as the last argument.
    		ScoutManager.instance.ScoutDialog(
    			title, 
    			message, 
    			scoutId_, 
    			Sys.ScoutType.StartDush, 
    			Sys.ScoutConsumeType.DiamondPurchase, 
    			ScoutManager.ResultBtnType.okOnly,
                0
    		);
    	};

		// スタートダッシュ選抜メダル
    	AppClickSoundEventClick.Get(btn02).onClick += delegate (GameObject go)
    	{
			// Only ScoutManager._startDashScoutCardIdList is checked, and this handler never sets
			// it. When it is null, the change list is requested first. Otherwise no request is
			// sent, and the change list the data store currently holds is passed on.
			if(ScoutManager.instance._startDashScoutCardIdList == null)
            {
                SysRequestScout.ChangeList(scoutId_, 
                    (enStatusCode statusCode)=>
                    {
                        if(statusCode != enStatusCode.OK)
                        {
                            // On failure the error dialog opens and no choice dialog starts.
                            DialogNetworkError.OpenTop(statusCode);
                            return;
                        }
                        StartCoroutine(ScoutManager.instance.startDashChoiceScoutDialogOpen(
							ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list, scoutId_));
                    }
                );
            }
            else
            {
                StartCoroutine(ScoutManager.instance.startDashChoiceScoutDialogOpen(
					ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list, scoutId_));
            }
    	};
	}
	#endregion
}
