/*
 * Plays the staging shown after a card's special training. It gathers the character's comment
 * lines and the reward items for the card's current training count, and builds the result dialog
 * hidden. It then steps through three animation stages driven by taps. Taps on the tap area run
 * m_clickDel, which each stage sets or clears, so a tap either skips an animation or advances the
 * comment text. After the last stage the touch screen is enabled. Tapping it opens the dialog,
 * whose buttons remove the sound cue sheets and jump to the member param-up screen.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master.MCard;


public class MemberStagingParamUpMain : MonoBehaviour {
    public GameObject ctrlAll;
    public GameObject ctrlItem;
    public UILabel label;// 表示テキスト
    public SpriteAlphaTransition img_Chr;

    [Header("Itemテクスチャ")]
    public UITexture item01;
    public UITexture item02;
    public UITexture item03;
    public UITexture item04;

    /// <summary>
    /// m_clickDel, declared just below, is the action a tap on the tap area runs. While it is null,
    /// taps are ignored.
    /// </summary>
    [Header("Chrテクスチャ")]
    private System.Action m_clickDel;
    /// <summary>
    /// Created hidden by resultParamUp during OnStart and shown later by dialogOpen.
    /// </summary>
    private UIDialog m_resultParamUpDialog;

    /// <summary>
    /// Filled by commentLoad. It is never empty afterwards, because a placeholder line is added
    /// when no comment matches.
    /// </summary>
    private List<string> m_commentList = new List<string>();
    /// <summary>
    /// Index of the next comment to show. It is incremented each time a comment is written to the
    /// label.
    /// </summary>
    private int m_commentCount;
    private int m_commentCountMax;

    /// <summary>
    /// Option ids of item events with a non-zero num, in event order. Its count picks both the
    /// texture layout and the item animation.
    /// </summary>
    private List<int> m_itemIdList = new List<int>();
    private int m_itemCategoryCount;

    /// <summary>
    /// Reads on every access the static instance that MemberStagingTapArea registers in Awake.
    /// </summary>
    private GameObject TapArea
    {
        get
        {
            return MemberStagingTapArea.instance.tapArea;
        }
    }

    private GameObject TouchScreen
    {
        get
        {
            return AppScene<AppSceneMemberStaging>.Instance.MemberStagingTouchScreen;
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	/// <summary>毎フレームごとの更新処理</summary>
	void Update () {
		
	}

    /// <summary>
    /// Order matters here. commentLoad fills m_commentList before cardSetting copies its count.
    /// resultParamUp builds the dialog before any touch-screen tap can call dialogOpen.
    /// </summary>
    public void OnStart()
    {
        commentLoad();
        cardSetting();
        buttonSetting();
        resultParamUp();
        voiceSeSetting();

        inAnimation();
    }

    private void voiceSeSetting()
    {
        // Registers the character's voice cue sheet and the card SE cue sheet. The voice player is
        // pointed at the voice sheet only when registration returns one. seBgmRemove removes both
        // by name later.
        var ucard = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        var card = SysMaster.GetCardObject(ucard.card_id);

        // VOICE
        SysSound.CueSheetInfo voiceInfo = SysSound.GetCardVoice(card.chara_id);
        var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceInfo.cueSheetName, false, voiceInfo.cueSheetPath);
        if (cueSheet != null)
        {
            gameObject.GetComponent<SoundPlayerVoice>().CueSheetName = voiceInfo.cueSheetName;
        }

        // SE
        SysSound.CueSheetInfo SeInfo = SysSound.GetCardSe();
        var cueSheetSe = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SeInfo.cueSheetName, false, SeInfo.cueSheetPath);
    }

    private void commentLoad()
    {
        UCardObject ucard = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        MCardObject card = SysMaster.GetCardObject(ucard.card_id);

        // The comment asset is loaded under the "MemberStaging" tag. The list is picked by the
        // card's specialtraining value of 1, 2 or 3, and any other value falls back to the first
        // list.
        StagingParamUpDataScriptableObject CommentList = AppResourceManager.Load<StagingParamUpDataScriptableObject>("ScriptableObject/Staging/StagingParamUp.asset", "MemberStaging");
        List<StagingParamUpChrMessage> chrMessages = new List<StagingParamUpChrMessage>();

        switch (ucard.specialtraining)
        {
            case 1:
                chrMessages = CommentList.specialtraining1;
                break;
            case 2:
                chrMessages = CommentList.specialtraining2;
                break;
            case 3:
                chrMessages = CommentList.specialtraining3;
                break;
            default:
                chrMessages = CommentList.specialtraining1;
                break;
        }

        // Only the first entry whose chrID matches the card's character is used. Empty messages
        // are skipped, so between zero and four lines are added.
        if (chrMessages != null)
        {
            // スプレッドシートに表記されているコメントを取得
            for (int j = 0; j < chrMessages.Count; j++)
            {
                if (card.chara_id == chrMessages[j].chrID)
                {
                    if (chrMessages[j].SlideInMessage01 != string.Empty)
                    {
                        m_commentList.Add(chrMessages[j].SlideInMessage01);
                    }
                    if (chrMessages[j].SlideInMessage02 != string.Empty)
                    {
                        m_commentList.Add(chrMessages[j].SlideInMessage02);
                    }
                    if (chrMessages[j].SlideInMessage03 != string.Empty)
                    {
                        m_commentList.Add(chrMessages[j].SlideInMessage03);
                    }
                    if (chrMessages[j].SlideInMessage04 != string.Empty)
                    {
                        m_commentList.Add(chrMessages[j].SlideInMessage04);
                    }
                    break;
                }
            }
        }

        // Ensures at least one comment, so animation02 can safely read m_commentList[0]. The
        // placeholder text includes the character id.
        if (m_commentList.Count == 0)
        {
            m_commentList.Add("chrID:" + card.chara_id + "のコメントがありませんでした。");
        }
    }

    private void cardSetting()
    {
        UCardObject ucard = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        MCardObject card = SysMaster.GetCardObject(ucard.card_id);

        // Resets the comment cursor. m_commentCountMax is the number of lines the taps walk
        // through before the board slides out.
        m_commentCountMax = m_commentList.Count;
        m_commentCount = 0;

        UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        MCardObject masterCardObj = SysMaster.GetCardObject(ucardObj.card_id);

        // A specialtraining value of 1, 2 or 3 maps to index 0, 1 or 2 and the matching master
        // rewards. Any other value matches no case and leaves every num and kind at zero, so no
        // items are shown.
        int index = ucardObj.specialtraining - 1;

        int item_Event01_num = 0;
        int item_Event02_num = 0;
        int item_Event03_num = 0;
        int item_Event04_num = 0;

        int item_kind01 = 0;
        int item_kind02 = 0;
        int item_kind03 = 0;
        int item_kind04 = 0;

        switch (index)
        {
            case 0:
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject speTraining01 = masterCardObj.specialtraining1;
                // Reads at most the first four item events. A shorter array leaves the remaining
                // slots at zero, and entries past the fourth are ignored.
                int itemCount = speTraining01.item_event_info.Length;

                // 設定されているアイテムイベントを取得
                if (itemCount >= 1)
                {
                    item_Event01_num = speTraining01.item_event_info[0].num;
                    item_kind01 = (int)speTraining01.item_event_info[0].option_id;
                }
                if (itemCount >= 2)
                {
                    item_Event02_num = speTraining01.item_event_info[1].num;
                    item_kind02 = (int)speTraining01.item_event_info[1].option_id;
                }
                if (itemCount >= 3)
                {
                    item_Event03_num = speTraining01.item_event_info[2].num;
                    item_kind03 = (int)speTraining01.item_event_info[2].option_id;
                }
                if (itemCount >= 4)
                {
                    item_Event04_num = speTraining01.item_event_info[3].num;
                    item_kind04 = (int)speTraining01.item_event_info[3].option_id;
                }

                break;

            case 1:
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject speTraining02 = masterCardObj.specialtraining2;
                int itemCount02 = speTraining02.item_event_info.Length;

                // 設定されているアイテムイベントを取得
                if (itemCount02 >= 1)
                {
                    item_Event01_num = speTraining02.item_event_info[0].num;
                    item_kind01 = (int)speTraining02.item_event_info[0].option_id;
                }
                if (itemCount02 >= 2)
                {
                    item_Event02_num = speTraining02.item_event_info[1].num;
                    item_kind02 = (int)speTraining02.item_event_info[1].option_id;
                }
                if (itemCount02 >= 3)
                {
                    item_Event03_num = speTraining02.item_event_info[2].num;
                    item_kind03 = (int)speTraining02.item_event_info[2].option_id;
                }
                if (itemCount02 >= 4)
                {
                    item_Event04_num = speTraining02.item_event_info[3].num;
                    item_kind04 = (int)speTraining02.item_event_info[3].option_id;
                }
                break;
            case 2:
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject speTraining03 = masterCardObj.specialtraining3;
                int itemCount03 = speTraining03.item_event_info.Length;

                // 設定されているアイテムイベントを取得
                if (itemCount03 >= 1)
                {
                    item_Event01_num = speTraining03.item_event_info[0].num;
                    item_kind01 = (int)speTraining03.item_event_info[0].option_id;
                }
                if (itemCount03 >= 2)
                {
                    item_Event02_num = speTraining03.item_event_info[1].num;
                    item_kind02 = (int)speTraining03.item_event_info[1].option_id;
                }
                if (itemCount03 >= 3)
                {
                    item_Event03_num = speTraining03.item_event_info[2].num;
                    item_kind03 = (int)speTraining03.item_event_info[2].option_id;
                }
                if (itemCount03 >= 4)
                {
                    item_Event04_num = speTraining03.item_event_info[3].num;
                    item_kind04 = (int)speTraining03.item_event_info[3].option_id;
                }
                break;
        }

        // Only slots with a non-zero num are kept, and later ones shift up. For example, nums 5,
        // 0, 2 keep two ids, kind01 and kind03.
        if (item_Event01_num != 0)
        {
            // アイテムのリストに保存
            m_itemIdList.Add(item_kind01);
        }

        if (item_Event02_num != 0)
        {
            // アイテムのリストに保存
            m_itemIdList.Add(item_kind02);
        }

        if (item_Event03_num != 0)
        {
            // アイテムのリストに保存
            m_itemIdList.Add(item_kind03);
        }

        if (item_Event04_num != 0)
        {
            // アイテムのリストに保存
            m_itemIdList.Add(item_kind04);
        }

        m_itemCategoryCount = m_itemIdList.Count;

        setTexture(m_itemCategoryCount);
    }

    private void setTexture(int itemIdListCount)
    {
        // One item goes to item03. Two go to item01 and item03. Three go to item01, item03 and
        // item04. Four fill all slots in order. Zero sets no texture.
        switch (itemIdListCount)
        {
            case 1:
                setTexture(item03, 0);
                break;
            case 2:
                setTexture(item01, 0);
                setTexture(item03, 1);
                break;
            case 3:
                setTexture(item01, 0);
                setTexture(item03, 1);
                setTexture(item04, 2);
                break;
            case 4:
                setTexture(item01, 0);
                setTexture(item02, 1);
                setTexture(item03, 2);
                setTexture(item04, 3);
                break;
        }
    }

    private void setTexture(UITexture texture, int arryNum)
    {
        // arryNum indexes m_itemIdList, so every caller passes an index below its count.
        string texturePath = SysPath.GetItem(m_itemIdList[arryNum]);
        texture.mainTexture = AppResourceManager.Load<Texture>(texturePath, "MemberStaging");
    }

    private void buttonSetting()
    {
        // A tap does nothing while m_clickDel is null, which is the case while a stage is waiting
        // on an animation and after the final stage.
        AppClickSoundEventClick.Get(TapArea).onClick += go =>
        {
            if (m_clickDel == null) return;
            m_clickDel();
        };

        // This collider is enabled only by activeTouchScreen, so this handler runs after the
        // staging has ended. It disables the collider again before opening the dialog.
        AppClickSoundEventClick.Get(TouchScreen.GetComponent<TouchScreen>().Collider.gameObject).onClick += go =>
        {
            // 一枚絵をoffにする
            AnimatorHelper.Get(TouchScreen.GetComponent<TouchScreen>().Anime).Play("Out");

            // タッチスクリーンを受付させない
            TouchScreen.GetComponent<TouchScreen>().Collider.enabled = false;

            dialogOpen();
        };
    }

    private void inAnimation()
    {
        animation01();
    }

    /// <summary>
    /// A tap during the slide-in stops it and moves to animation02. If the animation finishes
    /// first, its callback moves on instead. Both paths clear m_clickDel first.
    /// </summary>
    private void animation01()
    {
        m_clickDel += () => 
        {
            AnimatorHelper.Get(ctrlAll).Stop();
            m_clickDel = null;
            animation02();
        };
        AnimatorHelper.Get(ctrlAll).Play("All_01_In", _ => { m_clickDel = null; animation02(); });// 立ち絵スライドイン
    }

    private void animation02()
    {
        // Shows the first comment at once. Taps stay ignored until All_02_In completes and the
        // advance handler is added.
        label.text = m_commentList[m_commentCount];
        m_commentCount++;
        AnimatorHelper.Get(ctrlAll).Play("All_02_In", _ => 
        {
            AnimatorHelper.Get(ctrlAll).Play("All_02_On");// コメントボードスライドイン
            m_clickDel += () =>
            {
                // Each tap shows the next comment, and the tap after the last one slides the board
                // out and starts animation03. With three comments: the first appears on entry,
                // taps one and two show the other two, and tap three ends the stage.
                if (m_commentCount >= m_commentCountMax)
                {
                    m_clickDel = null;
                    AnimatorHelper.Get(ctrlAll).Play("All_02_Out", _1 => { animation03(); });// コメントボードスライドアウト
                }
                else
                {
                    label.text = m_commentList[m_commentCount];
                    m_commentCount++;
                }
            };
        });
    }

    private void animation03()
    {
        // A tap jumps the item and chat animations to their end states and activates the touch
        // screen. Otherwise the All_03_In callback does the same when the animation ends.
        m_clickDel += () =>
        {
            AnimatorHelper.Get(ctrlItem).Stop();// アイテムアニメストップ
            AnimatorHelper.Get(ctrlAll).Stop();// 全体アニメストップ
            AnimatorHelper.Get(ctrlAll).Play("All_03_On");// チャット全体オン
            AnimatorHelper.Get(ctrlItem).Play("Item_Off");// アイテムオフ
            activeTouchScreen();
        };

        // The item animation is chosen by how many items cardSetting kept. With none, no item
        // animation plays.
        if (m_itemCategoryCount == 1)
        {
            AnimatorHelper.Get(ctrlItem).Play("Item_01");// アイテム1つスライドイン

        }
        else if (m_itemCategoryCount == 2)
        {
            AnimatorHelper.Get(ctrlItem).Play("Item_02");// アイテム2つスライドイン
        }
        else if (m_itemCategoryCount == 3)
        {
            AnimatorHelper.Get(ctrlItem).Play("Item_03");// アイテム3つスライドイン
        }
        else if (m_itemCategoryCount == 4)
        {
            AnimatorHelper.Get(ctrlItem).Play("Item_04");// アイテム4つスライドイン
        }

        AnimatorHelper.Get(ctrlAll).Play("All_03_In", _ =>
        {
            m_clickDel = null;
            AnimatorHelper.Get(ctrlAll).Play("All_03_On");// チャット全体オン
            activeTouchScreen();
        });// 最後のコメントスライドイン
    }

    /// <summary>
    /// Hides the tap area so m_clickDel taps stop arriving. It then enables the touch screen and
    /// animates it in; a tap there opens the result dialog.
    /// </summary>
    private void activeTouchScreen()
    {
        TapArea.SetActive(false);

        TouchScreen.GetComponent<TouchScreen>().Collider.enabled = true;

        AnimatorHelper.Get(TouchScreen.GetComponent<TouchScreen>().Anime).Play("In");
    }

    private void resultParamUp()
    {
        // The title and button labels come from fixed strings. The left button jumps to the
        // param-up screen with no argument, and the right one passes the base card number.
        var title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1702);// 合格時
        var btn_L = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921);// 閉じる
        var btn_R = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1703);// 特訓続行

        m_resultParamUpDialog = UIDialogManager.Create(
                UIDialog.Window.Large,
                UIDialog.Icon.Info,
                title,
                "Prefab/UI/MemberStaging/DialogContL_ResultParamUp",
                UIDialog.Button.L_Ne_Po,
                btn_L,
                _ => 
                {
                    m_resultParamUpDialog.Out(_1 => 
                    {
                        // シートをリムーブする
                        seBgmRemove();

                        AppSceneMember.JumpParamUpScreen();
                    });
                },// 閉じる
                btn_R,
                _ =>
                {
                    // ダイアログを閉じる
                    m_resultParamUpDialog.Out(_1 => 
                    {
                        // シートをリムーブする
                        seBgmRemove();
                        AppSceneMember.JumpParamUpScreen(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
                    });
                },// 特訓を登録する画面へ遷移する
                App.UI.Front,
                "MemberStaging");

        // Built during OnStart but kept inactive until dialogOpen calls In.
        m_resultParamUpDialog.gameObject.SetActive(false);
    }

    private void dialogOpen()
    {
        // 特訓回数
        UCardObject cardData = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        int koShuCount = cardData.specialtraining;

        // At three or more trainings the right button is disabled, leaving only the left one.
        int maxKoShuCount = 3;
        if(koShuCount >= maxKoShuCount)
        {
            // 現状3回までしか、特訓がないから3
            m_resultParamUpDialog.button.EnableRight(false);
        }

        // The content is filled with the card's before and after values just before the dialog
        // slides in.
        m_resultParamUpDialog.ui.GetComponent<MemberStagingResultParamUp>().OnStart(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        m_resultParamUpDialog.In();
    }

    private void seBgmRemove()
    {
        // Stops the basic BGM cue sheet if one is found. It then removes the voice and SE sheets
        // that voiceSeSetting added, so both dialog buttons clear this sound state before jumping.
        SysSound.CueSheetInfo seBgmInfo = SysSound.GetBasicBgm();
        var cueSheetBgm = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(seBgmInfo.cueSheetName);

        if (cueSheetBgm != null)
        {
            cueSheetBgm.stop();
        }

        UCardObject ucard = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        MCardObject card = SysMaster.GetCardObject(ucard.card_id);

        SysSound.CueSheetInfo voiceInfo = SysSound.GetCardVoice(card.chara_id);
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(voiceInfo.cueSheetName);

        SysSound.CueSheetInfo SeInfo = SysSound.GetCardSe();
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SeInfo.cueSheetName);
    }
}
