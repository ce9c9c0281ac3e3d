/*
 * Runs the evolution result animation and the dialog that follows it, started through OnStart from
 * AppSceneMemberStaging.UpdateStart. The In animation either plays to its end or is skipped by
 * tapping the tap area; both paths hold the On state and enable the touch screen. Tapping the
 * touch screen hides it and opens the result dialog, which was created hidden at start. Either
 * dialog button stops the BGM, removes the voice and SE cue sheets and jumps to an evolution
 * screen.
 */
using UnityEngine;
using static Sys;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MCard;
using PrideRia;

public class MemberStagingEvolutionMain : MonoBehaviour {
    //-------------------------------------------------
    /// 変数宣言
    public GameObject ctrlStagingEvolutin;              ///< 演出のアニメーション
    public SpriteTexture imgChr01;                      ///< 進化後のキャラクター
    public SpriteTexture imgChr02;                      ///< 進化前のキャラクター
    private UIDialog m_resultEvolutionDialog;           ///< UIダイアログ

    /// <summary>
    /// Read on each access from the tap area's static instance.
    /// </summary>
    private GameObject TapArea {                        ///< タップエリア
        get { return MemberStagingTapArea.instance.tapArea; }
    }
    /// <summary>
    /// The touch screen instance that AppSceneMemberStaging.Init creates.
    /// </summary>
    private GameObject TouchScreen {                      ///< タッチスクリーン
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingTouchScreen; }
    }

    /////////////////////////////////////////////////////
    /// @fn Start()
    /// @brief 最初におこなう内容
    /// Append商品ID：206
    void Start () {
    }

    /////////////////////////////////////////////////////
    /// @fn Update()
    /// @brief 毎フレームにおこなう内容
    /// Append商品ID：206
    void Update () {
    }

    /////////////////////////////////////////////////////
    /// @fn OnStart()
    /// @brief 変数の初期化
    /// Append商品ID：206
    public void OnStart() {
        // resultEvolution runs before inAnimation, so the dialog exists before any tap can reach
        // dialogOpen.
        buttonSetting();
        resultEvolution();
        voiceSeSetting();
        inAnimation();
    }

    /////////////////////////////////////////////////////
    /// @fn buttonSetting()
    /// @brief ボタンのセット
    /// Append商品ID：206
    ///
    void buttonSetting() {
        AppClickSoundEventClick.Get(TapArea).onClick += delegate(GameObject go) {
                skipAnimation();
        };

        // The collider is disabled right after the tap and only activeTouchScreen enables it
        // again, so each enabling leads to one dialogOpen.
        AppClickSoundEventClick.Get(TouchScreen.GetComponent<TouchScreen>().Collider.gameObject).onClick += delegate(GameObject go) {
            AnimatorHelper.Get(TouchScreen.GetComponent<TouchScreen>().Anime).Play("Out");
            TouchScreen.GetComponent<TouchScreen>().Collider.enabled = false;
            dialogOpen();
        };
    }

    /////////////////////////////////////////////////////
    /// @fn inAnimation()
    /// @brief 演出の処理
    /// Append商品ID：206
    void inAnimation() {
        // This completion callback does the same as skipAnimation, so both endings leave the same
        // state.
        AnimatorHelper.Get(ctrlStagingEvolutin).Play("In", delegate(GameObject go) {
                TapArea.SetActive(false);
                AnimatorHelper.Get(ctrlStagingEvolutin).Play("On");
                activeTouchScreen();
        });
    }

    /////////////////////////////////////////////////////
    /// @fn skipAnimation()
    /// @brief スキップ演出の処理
    /// Append商品ID：206
    void skipAnimation() {
        AnimatorHelper.Get(ctrlStagingEvolutin).Stop();
        AnimatorHelper.Get(ctrlStagingEvolutin).Play("On");
        activeTouchScreen();
    }

    void voiceSeSetting() {
        UCardObject uCardObject = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        MCardObject mcardObject = SysMaster.GetCardObject(uCardObject.card_id);
        SysSound.CueSheetInfo cueSheetInfoCardVoice = SysSound.GetCardVoice(mcardObject.chara_id);
        AppCueSheet appCueSheetVoice = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
            cueSheetInfoCardVoice.cueSheetName,
            false,
            cueSheetInfoCardVoice.cueSheetPath
        );
        // The voice player's sheet name is set only when a cue sheet came back, and it needs a
        // SoundPlayerVoice on this same object. The SE sheet is added without such a check.
        if (appCueSheetVoice != null) {
            gameObject.GetComponent<SoundPlayerVoice>().CueSheetName = cueSheetInfoCardVoice.cueSheetName;
        }

        SysSound.CueSheetInfo cueSheetInfoCardSe = SysSound.GetCardSe();
        AppCueSheet appCueSheetSe = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
            cueSheetInfoCardSe.cueSheetName,
            false,
            cueSheetInfoCardSe.cueSheetPath
        );
    }

    /////////////////////////////////////////////////////
    /// @fn activeTouchScreen()
    /// @brief タッチスクリーンをアクティブにして[ダイアログ]画面に遷移できるようにする
    /// Append商品ID：206
    void activeTouchScreen() {
        TapArea.SetActive(false);
        TouchScreen.GetComponent<TouchScreen>().Collider.enabled = true;
        AnimatorHelper.Get(TouchScreen.GetComponent<TouchScreen>().Anime).Play("In");
    }

    /////////////////////////////////////////////////////
    /// @fn resultEvolution()
    /// @brief 進化した合成結果の確認ダイアログの設定
    /// Append商品ID：206
    void resultEvolution() {
        // The Member string category was loaded in AppSceneMemberStaging.Init before OnStart could
        // run.
        string title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1709);
        string cancel = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921);
        string excute = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1703);

        // 進化確認ダイアログ
        m_resultEvolutionDialog = UIDialogManager.Create(
            UIDialog.Window.Middle,
            UIDialog.Icon.Info,
            title,
            "Prefab/UI/MemberStaging/DialogContM_ResultEvolution",
            UIDialog.Button.L_Ne_Po,
            cancel,
			delegate(GameObject obj) {
				// Each button first plays the dialog's Out and only in its callback frees the
				// sounds and changes screen. The left button returns to the evolution base screen;
				// the right one opens the partner screen for the same base card.
				m_resultEvolutionDialog.Out(delegate(GameObject obj2) {
                    seBgmRemove();
                    AppSceneMember.JumpEvolutionBaseScreen();
                });
			},
            excute,
			delegate(GameObject obj) {
				m_resultEvolutionDialog.Out(delegate(GameObject obj2) {
                    seBgmRemove();
					AppSceneMember.JumpEvolutionPartnerScreen(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
                });
			},
            App.UI.Front,
            AppSceneMemberStaging.TagName
        );
        // Created hidden; dialogOpen fills it in and calls In.
        m_resultEvolutionDialog.gameObject.SetActive(false);
    }

    /////////////////////////////////////////////////////
    /// @fn dialogOpen()
    /// @brief 確認ダイアログの初期化
    /// Append商品ID：206
    void dialogOpen() {
        long baseCardNum = AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum;
        m_resultEvolutionDialog.ui.GetComponent<MemberStagingResultEvolution>().OnStart(baseCardNum);

        //-------------------------------------------------
        // 合成後の状態によってボタンの表示を変える
        UCardObject uCardObj = SysUser.GetCardObject(baseCardNum);
        MCardObject mCardObj = SysMaster.GetCardObject(uCardObj.card_id);
        int bloom = mCardObj.bloom;

        // Disables the right button when the master card's bloom is 2 or more, or when
        // checkSumBloomGroupCard finds no other owned card in the same bloom group.
        if (bloom >= 2 || !checkSumBloomGroupCard(baseCardNum)) {
            m_resultEvolutionDialog.button.EnableRight(false);
        }

        // ダイアログ出現
        m_resultEvolutionDialog.In();
    }

    /// <summary>
    /// Scans all owned cards and returns true at the first card that is not cardNum_ but shares its
    /// bloom_group_id. Example: owned cards 10, 11 and 12 in groups 5, 7 and 5 with cardNum_ 10
    /// give true at card 12. If no other card is in group 5, or the list is empty, the result is
    /// false.
    /// </summary>
    bool checkSumBloomGroupCard(long cardNum_) {
        bool sumBloom = false;
        UCardObject[] uCard = SysUser.Instance.u_card;
        int cMax = uCard.Length;
        int setSumCardBloomGroupId = SysMaster.GetCardObject(SysUser.GetCardObject(cardNum_).card_id).bloom_group_id;

        for (int c = 0; c < cMax; c++) {
            UCardObject cardObj = uCard[c];
            int sumCardBloomGroupId = SysMaster.GetCardObject(SysUser.GetCardObject(cardObj.card_no).card_id).bloom_group_id;
            //cardObjが対象カード自身であるか、もしくはBloomIdが異なる場合はスキップ
            if (cardNum_ != cardObj.card_no && sumCardBloomGroupId == setSumCardBloomGroupId) {
                //１つでも対象カードとBloomIdが同じカードが見つかったら終了
                sumBloom = true;
                break;
            }
        }
        return sumBloom;
    }

    /// <summary>
    /// Undoes the sound setup. It stops the basic BGM started in AppSceneMemberStaging.UpdateStart
    /// if that sheet is present, and removes the voice and SE sheets that voiceSeSetting added.
    /// </summary>
    void seBgmRemove() {
        SysSound.CueSheetInfo cueSheetInfoBgm = SysSound.GetBasicBgm();
        AppCueSheet appCueSheetBgm = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheetInfoBgm.cueSheetName);
        if (appCueSheetBgm != null) {
            appCueSheetBgm.stop();
        }

        UCardObject uCardObject = SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum);
        MCardObject mcardObject = SysMaster.GetCardObject(uCardObject.card_id);
        SysSound.CueSheetInfo cueSheetInfoCardVoice = SysSound.GetCardVoice(mcardObject.chara_id);
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(cueSheetInfoCardVoice.cueSheetName);

        SysSound.CueSheetInfo cueSheetInfoCardSe = SysSound.GetCardSe();
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(cueSheetInfoCardSe.cueSheetName);
    }
}
