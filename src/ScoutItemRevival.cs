/*
 * Builds one revival-scout entry. OnStart stores the scout id, lets LabelGroup fill the name,
 * explanation and per-rarity revival medal counts, and lets ButtonGroup wire the SSR, SR, R and
 * detail buttons. The first rarity button press builds a RevaivalData, which requests the scout's
 * change list from the server, sorts the returned cards into SSR, SR and R lists, and gives each
 * card a Rest value; later presses reuse it. ButtonGroup then creates one shared scroll dialog,
 * shows only the pressed rarity's view, and fills that view once through a coroutine run by this
 * component's StartCoroutine. OnStart must run before any button is pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MScout;
using PrideRia;
using UnityEngine;

/// <summary>
/// スカウトアイテムリバイバル
/// </summary>
public class ScoutItemRevival : MonoBehaviour
{
    /// <summary>
    /// リバイバルデータ
    /// </summary>
    public class RevaivalData
    {
        /// <summary>カードデータリストSSR</summary>
        List<CardData> m_cardDataListSSR = new List<CardData>();
        /// <summary>カードデータリストSR</summary>
        List<CardData> m_cardDataListSR = new List<CardData>();
        /// <summary>カードデータリストR</summary>
        List<CardData> m_cardDataListR = new List<CardData>();

		/// <summary>リバイバルデータ</summary>
        public RevaivalData(int scoutId_, Action finishDel_)
        {
            // The request starts here, so the three lists stay empty until the callback below
            // runs; callers must wait for finishDel_ rather than read the properties right after
            // construction.
            SysRequestScout.ChangeList(scoutId_,
                (Comm.Api.enStatusCode statusCode) =>
                {
                    // On a failed status the error dialog opens and finishDel_ is never called, so
                    // a ButtonGroup that waits on it keeps its revaivalData null, and the next
                    // button press sends the request again.
                    if (statusCode != enStatusCode.OK)
                    {
                        DialogNetworkError.OpenTop(statusCode);
                        return;
                    }
                    // The card ids come from the data store's latest change-list response, which
                    // this request has just filled.
                    cardDataCreate(ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list);
                    // finishDel_ may be null; it runs only after all three lists are built and
                    // sorted.
                    if (finishDel_ != null)
                    {
                        finishDel_();
                    }
                }
            );
        }

        /// <summary>プロパティーSSR</summary>
        public List<CardData> CardDataListSSR
        {
            get
            {
                // The same list instance is returned on every call, so a caller that edits it
                // changes what later dialogs show.
                return m_cardDataListSSR;
            }
        }

        /// <summary>プロパティーSR</summary>
        public List<CardData> CardDataListSR
        {
            get
            {
                return m_cardDataListSR;
            }
        }

        /// <summary>プロパティーR</summary>
        public List<CardData> CardDataListR
        {
            get
            {
                return m_cardDataListR;
            }
        }

        /// <summary>カードデータ生成</summary>
        private void cardDataCreate(int[] scoutCardIdList_)
        {
            // ユーザー取得済みリスト 
            List<int?> userScoutLimitedIdList = new List<int?>();
            // Only entries with limited_period_type 5 are collected; their option_id values are
            // matched against card ids in CardData to set Rest. A null u_scout_limited leaves the
            // list empty, so every card gets Rest 1.
            if (SysUser.Instance.u_scout_limited != null)
            {
                int listRange = SysUser.Instance.u_scout_limited.Length;
                for (int i = 0; i < listRange; i++)
                {
                    int termType = SysUser.Instance.u_scout_limited[i].limited_period_type;
                    if (termType == 5)
                    {
                        // option_id is nullable and is added as it is; CardData skips null
                        // entries.
                        userScoutLimitedIdList.Add(SysUser.Instance.u_scout_limited[i].option_id);
                    }
                }
            }

            // リバイバルカードリストの生成
            int range = scoutCardIdList_.Length;
            for (int i = 0; i < range; i++)
            {
                // Each id is looked up in the card master. A card whose rarity is not SSR, SR or R
                // falls to the default case and is left out of every list.
                MCardObject mCardData = SysMaster.GetCardObject(scoutCardIdList_[i]);
                switch ((Sys.Rarity)mCardData.rarity)
                {
                    case Sys.Rarity.SSR:
                        m_cardDataListSSR.Add(new CardData(mCardData, userScoutLimitedIdList));
                        break;
                    case Sys.Rarity.SR:
                        m_cardDataListSR.Add(new CardData(mCardData, userScoutLimitedIdList));
                        break;
                    case Sys.Rarity.R:
                        m_cardDataListR.Add(new CardData(mCardData, userScoutLimitedIdList));
                        break;
                    default:
                        break;
                }
            }

            // 残数とキャラIDでソート
            m_cardDataListSSR.Sort(rest);
            m_cardDataListSR.Sort(rest);
            m_cardDataListR.Sort(rest);
        }

        /// <summary>キャラIDで比較</summary>
        int compare(CardData x, CardData y)
        {
            // Orders cards by chara id, ascending. Equal ids give 0, and List.Sort is not stable,
            // so such cards may come out in either order.
            if (x.ChraraId > y.ChraraId)
            {
                return 1;
            }
            else if (x.ChraraId < y.ChraraId)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// All three sorts use this comparer. Cards with the higher Rest come first, and ties fall
        /// back to chara id. Example: A (Rest 1, chara 20), B (Rest 0, chara 5) and C (Rest 1,
        /// chara 7) sort to C, A, B.
        /// </summary>
        int rest(CardData x, CardData y)
        {
            if (x.Rest < y.Rest)
            {
                return 1;
            }
            else if (x.Rest > y.Rest)
            {
                return -1;
            }
            return compare(x, y);
        }

		#region CardData
        /// <summary>
		/// カードデータ
		/// </summary>
		public class CardData    
		{
			#region コンストラクタ
			/// <summary>
			/// Rest starts at 1 and drops to 0 when CardId appears in cardIdList_. Null entries are
			/// skipped, and the scan stops at the first match. Example: with the list {null, 1203},
			/// card 1203 gets Rest 0 and card 1204 keeps Rest 1.
			/// </summary>
			public CardData(MCardObject mCardData_, List<int?> cardIdList_)
			{
				CardId = mCardData_.card_id;
				ChraraId = mCardData_.chara_id;
	            Rest = 1;
                int range = cardIdList_.Count;
				for (int i = 0; i < range; i++)
				{
					if (cardIdList_[i] != null)
					{
						if (cardIdList_[i].Value == CardId)
						{
							Rest = 0;
							break;	
						}
					}
				}
			}
			#endregion
    
			#region プロパティー
            /// <summary>プロパティー カードID</summary>
            public int CardId { get; private set; }
    
			/// <summary>プロパティー キャラID</summary>
			public int ChraraId { get; private set; }
            
            /// <summary>プロパティー　残り</summary>
            public int Rest { get; private set; }
			#endregion
		}
		#endregion
    }

    /// <summary>ボタン</summary>
    [System.Serializable]
    class Button 
    {
		/// <summary>Box Collider</summary>
		[SerializeField] BoxCollider m_col;

        /// <summary>セット</summary>
        public void Set(Action del_)
        {
            // Each call adds another handler to the collider's click component, so calling Set
            // twice makes one click run both delegates. A null del_ is allowed and does nothing on
            // click.
            AppClickSoundEventClick.Get(m_col.gameObject).onClick += delegate (GameObject go)
            {
                if (del_ != null)
                {
                    del_();
                }
            };
        }
    }

	/// <summary>ボタングループ</summary>
    [System.Serializable]
    class ButtonGroup
    {
        /// <summary>タイプ</summary>
        enum ButtonType
        {
            SSR,
            SR,
            R,
        }

        /// <summary>Button SSRリバイバル</summary>
		[Header("SSRリバイバルボタン")]
		[SerializeField] Button m_revaivalSSR;
		
		/// <summary>Button SRリバイバル</summary>
		[Header("SRリバイバルボタン")]
        [SerializeField] Button m_revaivalSR;

        /// <summary>Button Rリバイバル</summary>
		[Header("Rリバイバルボタン")]
        [SerializeField] Button m_revaivalR;

        /// <summary>Button スカウト詳細</summary>
        [Header("スカウト詳細")]
        [SerializeField] Button m_scoutDetail;

        /// <summary>リバイバルデータ</summary>
        RevaivalData revaivalData;
        /// <summary>リバイバル手持ちカードSSR</summary>
        bool isCreateSSR;
        /// <summary>リバイバル手持ちカードSR</summary>
        bool isCreateSR;
        /// <summary>リバイバル手持ちカードR</summary>
        bool isCreateR;
        /// <summary>スカウトID</summary>
        int m_scoutId;
        /// <summary>コルーチン</summary>
        System.Action<IEnumerator> m_coroutine;
        // ダイアログ
        UIDialog m_scoutRevaialListDialog;
        DialogContWScoutScroll m_dialogContWScoutScroll;

        /// <summary>初期化</summary>
        public void Init(int scoutId_, System.Action<IEnumerator> coroutine_)
        {
            // ButtonGroup is a plain serializable class with no MonoBehaviour base, so it stores
            // this runner to start the cardSet coroutine.
            m_coroutine = coroutine_;
            m_scoutId = scoutId_;
            m_revaivalSSR.Set(onSSRButton);
            m_revaivalSR.Set(onSRButton);
            m_revaivalR.Set(onRButton);
            m_scoutDetail.Set(onDeteilButton);
        }

		/// <summary>SSRリバイバルボタン</summary>
		void onSSRButton()
		{
            // The medal count is read at press time, before any request, and here it only chooses
            // the dialog title.
            bool isMedalPossession = ScoutManager.instance.revaivalMedalSSR > 0;
            // finish reads revaivalData when it runs, not when it is built, so it sees the object
            // that the callback below stores.
            Action finish = () => revaivalChoiceScoutDialogOpen(revaivalData.CardDataListSSR, m_scoutId, ButtonType.SSR, isMedalPossession);
            if (revaivalData == null)
            {
                RevaivalData data = null;
                // data is declared first so the callback can capture it and store the finished
                // RevaivalData in revaivalData before opening the dialog. The SR and R handlers
                // share this cache, so whichever button is pressed first fetches the lists for all
                // three.
                data = new RevaivalData(m_scoutId, () => { revaivalData = data; finish(); });
            }
            else
            {
                finish();
            }
		}

		/// <summary>SRリバイバルボタン</summary>
		void onSRButton()
		{
            bool isMedalPossession = ScoutManager.instance.revaivalMedalSR > 0;
		    // Same flow as onSSRButton, with the SR list and SR medal count.
		    Action finish = () => revaivalChoiceScoutDialogOpen(revaivalData.CardDataListSR, m_scoutId, ButtonType.SR, isMedalPossession);
            if (revaivalData == null)
            {
                RevaivalData data = null;
                data = new RevaivalData(m_scoutId, () => { revaivalData = data; finish(); });
            }
            else
            {
                finish();
            }
		}

		/// <summary>Rリバイバルボタン</summary>
		void onRButton()
		{
            bool isMedalPossession = ScoutManager.instance.revaivalMedalR > 0;
		    // Same flow as onSSRButton, with the R list and R medal count.
		    Action finish = () => revaivalChoiceScoutDialogOpen(revaivalData.CardDataListR, m_scoutId, ButtonType.R, isMedalPossession);
            if (revaivalData == null)
            {
                RevaivalData data = null;
                data = new RevaivalData(m_scoutId, () => { revaivalData = data; finish(); });
            }
            else
            {
                finish();
            }
		}
		
		/// <summary>スカウト詳細</summary>
		void onDeteilButton()
		{
            // The detail URL comes from the config data in the data store and is opened for this
            // entry's scout id.
            string scoutDetailUrl = ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(scoutDetailUrl, m_scoutId);
		}
        
		/// <summary>リバイバルカード選択ダイアログ</summary>
        void revaivalChoiceScoutDialogOpen(List<RevaivalData.CardData> cardDataList_, int scoutId_, ButtonType buttonType_, bool isMedalPossession_)
        {
            // The dialog and its scroll component are created only while the field is null. The
            // field is never cleared here, so every rarity button reuses the same instance and the
            // views it has already filled.
            if (m_scoutRevaialListDialog == null)
            {
                m_scoutRevaialListDialog = UIDialogManager.Create(
                    UIDialog.Window.Wide,
                    UIDialog.Icon.Info, 
                    string.Empty,
                    "Prefab/UI/Scout/DialogContW_Scout_Scroll",
                    UIDialog.Button.S_Mi,
                    SysString.Close,
                    delegate(GameObject obj)
                    {
                        m_scoutRevaialListDialog.Out();
                    },
                    App.UI.Front,
                    "Scout"
                );

                m_dialogContWScoutScroll = m_scoutRevaialListDialog.ui.GetComponent<DialogContWScoutScroll>();
                // The three tabs on the scroll content are hidden once, at creation; dialogViewSet
                // toggles the per-rarity scroll views and tab views instead.
                m_dialogContWScoutScroll.tabSSR.SetActive(false);
                m_dialogContWScoutScroll.tabSR.SetActive(false);
                m_dialogContWScoutScroll.tabR.SetActive(false);
            }

            // The title uses the active text and switches to the medal variant when the user holds
            // at least one revival medal of the pressed rarity.
            string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.RevaivalActive);
            if (isMedalPossession_)
            {
                title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.RevaivalActiveMedal);
            }
            m_scoutRevaialListDialog.title.label.text = title;
            // In is passed as the finish callback, so on the first open of a rarity the dialog
            // appears only after its icons have downloaded and its list is built.
            dialogViewSet(buttonType_, cardDataList_, () => m_scoutRevaialListDialog.In());
        }
                
        /// <summary>ダイアログビューセット</summary>
        void dialogViewSet(ButtonType buttonType_, List<RevaivalData.CardData> cardDataList_, Action finishDel_)
        {
            // Each case shows only the pressed rarity's scroll view and tab view and hides the
            // other two pairs.
            switch (buttonType_)
            {
                case ButtonType.SSR:
                    m_dialogContWScoutScroll.camScrollViewR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewTabR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewSR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewTabSR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewSSR.gameObject.SetActive(true);
                    m_dialogContWScoutScroll.camScrollViewTabSSR.gameObject.SetActive(true);
                    // The flag is set before the coroutine starts, so each rarity's view is filled
                    // at most once per ButtonGroup. Later presses go straight to finishDel_ and
                    // show the existing items, with the Rest values and medal count they were
                    // built with.
                    if (!isCreateSSR)
                    {
                        isCreateSSR = true;
                        m_coroutine(cardSet(m_scoutRevaialListDialog, cardDataList_, ScoutManager.instance.revaivalMedalSSR, m_scoutId, m_dialogContWScoutScroll.camScrollViewSSR, finishDel_));
                    }
                    else if (finishDel_ != null)
                    {
                        finishDel_();
                    }
                    break;
                case ButtonType.SR:
                    m_dialogContWScoutScroll.camScrollViewR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewTabR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewSR.gameObject.SetActive(true);
                    m_dialogContWScoutScroll.camScrollViewTabSR.gameObject.SetActive(true);
                    m_dialogContWScoutScroll.camScrollViewSSR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewTabSSR.gameObject.SetActive(false);
                    if (!isCreateSR)
                    {
                        isCreateSR = true;
                        m_coroutine(cardSet(m_scoutRevaialListDialog, cardDataList_, ScoutManager.instance.revaivalMedalSR, m_scoutId, m_dialogContWScoutScroll.camScrollViewSR, finishDel_));
                    }
                    else if (finishDel_ != null)
                    {
                        finishDel_();
                    }
                    break;
                case ButtonType.R:
                    m_dialogContWScoutScroll.camScrollViewR.gameObject.SetActive(true);
                    m_dialogContWScoutScroll.camScrollViewTabR.gameObject.SetActive(true);
                    m_dialogContWScoutScroll.camScrollViewSR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewTabSR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewSSR.gameObject.SetActive(false);
                    m_dialogContWScoutScroll.camScrollViewTabSSR.gameObject.SetActive(false);
                    if (!isCreateR)
                    {
                        isCreateR = true;
                        m_coroutine(cardSet(m_scoutRevaialListDialog, cardDataList_, ScoutManager.instance.revaivalMedalR, m_scoutId, m_dialogContWScoutScroll.camScrollViewR, finishDel_));
                    }
                    else if (finishDel_ != null)
                    {
                        finishDel_();
                    }
                    break;
            }
        }

        /// <summary>手持ちカードセット</summary>
        IEnumerator cardSet(UIDialog uiDialog_, List<RevaivalData.CardData> cardDataList_, int possessionCoin_, int scoutId_, UIScrollViewCamera rarityScrollViewCam_, Action finishDel_)
        {
            // The loading indicator stays on from here until the list is built, which covers the
            // download wait.
            AppLoading.On();

            // 全アセットダウンロード開始
            int range = cardDataList_.Count;
            for (int i = 0; i < range; i++)
            {
                // Every icon download is queued before the wait, under the same "Scout" group name
                // that is later given to the scroll view.
                AppResourceManager.Download(SysPath.GetCardIcon(cardDataList_[i].CardId), "Scout");
            }

            // ダウンロード完了待ち
            while (AppResourceManager.IsDownload) yield return 0;
            // By this point the wait above has yielded once per frame until
            // AppResourceManager.IsDownload was false. The scroll view gets the item prefab and
            // the card count, and it calls the delegate with an index for each item it builds;
            // that index maps straight into the sorted cardDataList_. An empty list queues no
            // downloads and builds zero items.
            rarityScrollViewCam_.OnStart(
				"Prefab/UI/Scout/DialogContW_Scout_Item",
				cardDataList_.Count,
				"Scout",
				delegate (int num, GameObject obj)
				{
					var cardData = cardDataList_[num];

					// カード情報
					DialogContWScoutItem d = obj.GetComponent<DialogContWScoutItem>();
					// Each item gets the card id, its Rest, the medal count read when the
					// coroutine was created, and the scout id.
					d.CardSettingRivaival(cardData.CardId, cardData.Rest, possessionCoin_, scoutId_);
				}
			);
            AppLoading.Off();
            // finishDel_, which opens the dialog, runs only after AppLoading.Off.
            if (finishDel_ != null)
            {
                finishDel_();
            }
        }
    }

    /// <summary>ユーザー</summary>
    [System.Serializable]
    class LabelUserNum
    {
		/// <summary>Label Title</summary>
		[SerializeField] UILabel m_labelTitle;
		/// <summary>Label Num</summary>
		[SerializeField] UILabel m_labelNum;

        /// <summary>リバイバルメダルセット</summary>
        public void SetText(string rarityStr, int num_)
        {
            // The title is formatted from the label's fixed string with the rarity name and the
            // common revival-medal name.
            m_labelTitle.text = Sys.GetFixedString(m_labelTitle, rarityStr, SysString.GetCommon(FixedStringAppStringCmn.ID.RevivalMedal));
            m_labelNum.text = num_.ToString();
        }
    }

    /// <summary>ラベルグループ</summary>
    [System.Serializable]
    class LabelGroup
    {
        /// <summary>Label スカウト名</summary>
		[Header("スカウト名")]
		[SerializeField] UILabel m_scoutName;

        /// <summary>Label スカウト説明</summary>
		[Header("スカウト説明")]
		[SerializeField] UILabel m_scoutDeteil;

		/// <summary>Label スカウトチケット(SSR)</summary>
		[Header("スカウトチケット(SSR)")]
		[SerializeField] LabelUserNum m_scoutTicketSSR;

		/// <summary>Label スカウトチケット(SR)</summary>
		[Header("スカウトチケット(SR)")]
		[SerializeField] LabelUserNum m_scoutTicketSR;

		/// <summary>Label スカウトチケット(R)</summary>
		[Header("スカウトチケット(R)")]
		[SerializeField] LabelUserNum m_scoutTicketR;
        
		/// <summary>初期化</summary>
		public void Init(int scoutId_)
        {
            // Reads the last entry of m_event and parses its end date. An empty array makes len-1
            // negative, so the index throws, and DateTime.Parse throws on an unparsable string.
            int len = SysMaster.Instance.m_event.Length;
            DateTime eventEndTime = DateTime.Parse(SysMaster.Instance.m_event[len-1].event_ed_date);

			// The name and the explanation both come from this scout's master record.
			// scout_explanation_id is nullable, and .Value throws if it is null.
			MScoutObject scoutMasterData = SysMaster.GetScoutObject(scoutId_);

			// スカウト名
			m_scoutName.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, scoutMasterData.scout_name_id);
			// スカウト説明
			m_scoutDeteil.text = SysString.GetD_ScoutText(scoutMasterData.scout_explanation_id.Value);
			// ユーザーメダル
            m_scoutTicketSSR.SetText(SysString.GetRarityName(4), ScoutManager.instance.revaivalMedalSSR);
            // The medal labels take their counts from ScoutManager once, during Init, and nothing
            // here refreshes them.
            m_scoutTicketSR.SetText(SysString.GetRarityName(3), ScoutManager.instance.revaivalMedalSR);
            m_scoutTicketR.SetText(SysString.GetRarityName(2), ScoutManager.instance.revaivalMedalR);
        }
    }

    /// <summary>ボタングループ</summary>
    [Header("ボタングループ")]
    [SerializeField] ButtonGroup m_buttonGroup;

    /// <summary>ラベルグループ</summary>
    [Header("ラベルグループ")]
    [SerializeField] LabelGroup m_labelGroup;

    /// <summary>Control Indicator</summary>
    [Header("インジケータ")]
    public GameObject ctrlIndicator;

    /// <summary>Image バナー</summary>
    [Header("イメージバナー")]
    public GameObject imgBnr;

    /// <summary>
    /// スカウトID
    /// </summary>
    int m_scoutId;

    /// <summary>
    /// 開始
    /// </summary>
    public void OnStart(int scoutId_)
    {
        m_scoutId = scoutId_;
        // ButtonGroup gets the coroutine method so that cardSet runs on this component; the labels
        // are filled afterwards.
        m_buttonGroup.Init(scoutId_, coroutine);
        m_labelGroup.Init(scoutId_);
    }

    /// <summary>
    /// Hands the enumerator to Unity's StartCoroutine on this component, so it stops if this object
    /// is deactivated or destroyed.
    /// </summary>
    private void coroutine(IEnumerator coroutineDel_)
    {
        StartCoroutine(coroutineDel_);
    }
}
