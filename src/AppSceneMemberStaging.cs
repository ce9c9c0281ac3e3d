/*
 * Plays the result animation after a member card is strengthened, in one of three forms chosen by
 * the category passed in: evolution, level up or parameter up. FromNext copies the transition
 * arguments into fields. DownloadResource then builds the path list for that category and card and
 * queues each path under TagName. Init creates the UI and 3D instances and waits for the Member
 * strings, and UpdateStart starts the background music and hands control to the category's own
 * component. FromNext has to run before DownloadResource and Init, and Init before UpdateStart,
 * because each step reads what the earlier one set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MItem;
using static Sys;
using PrideRia;

/// <summary>
/// Scene singleton reachable through AppScene&lt;AppSceneMemberStaging&gt;.Instance. The evolution
/// component reads m_baseCardNum and MemberStagingTouchScreen through it.
/// </summary>
public class AppSceneMemberStaging : AppScene<AppSceneMemberStaging>, IAppScene {
    //-------------------------------------------------
    /// 変数宣言
    public long m_baseCardNum;                                    ///< メンバーの強化に使うメンバーのカードNo
    /// <summary>
    /// Holds a StagingCategory value as an int. Init, UpdateStart and categoryDownLoadCheck compare
    /// it with the enum cast to int, so a value outside 0 to 2 makes all three skip their category
    /// work and only the common objects are set up.
    /// </summary>
    private int m_stagingCategory;                                    ///< 演出のカテゴリ
    /// <summary>
    /// Filled from the selectCardNumCount key, whose name differs from the field's. Without that
    /// key it keeps its previous value, which is 0 on a fresh instance.
    /// </summary>
    public int m_selectCardCount;                                   ///< メンバーの強化に使われたメンバー数
    public int m_successDecision;                                   ///< レベルアップに失敗するパーティの
    public int m_baseCardBeforLevel;                                ///< 強化前のメンバーのLv
    /// <summary>
    /// Unboxed from getExp, so the caller must box a uint; a boxed int here throws
    /// InvalidCastException.
    /// </summary>
    public uint m_getExp;                                             ///< 獲得したEXP
    public int m_skillStarLevel;                                    ///< スキル強化する際の星の付き方
    /// <summary>
    /// Card id of the character shown after evolution. It is queued for download and loaded only in
    /// the evolution category.
    /// </summary>
    public int m_rearCardId;                                        ///< アドオン後のメンバータイプ
    /// <summary>
    /// Unboxed as float, so a boxed double or int under expGauge fails the cast.
    /// </summary>
    public float m_expGauge;                                        ///< どのくらいゲージがたまっているか
    public int m_skillStarExp;                                      ///< どのくらいEXPが溜まっているか
    /// <summary>
    /// Every download, instance, texture load and the evolution result dialog use this tag, so
    /// UnloadResource can release them all with one call.
    /// </summary>
    public const string TagName = "MemberStaging";

    /// <summary>
    /// Each of these paths is queued for download in categoryDownLoadCheck and then instantiated in
    /// Init under the same category.
    /// </summary>
    private const string PathMemberStagingEvolution = "Prefab/3D/MemberEvolution/MemberEvolution.prefab";                ///< [Prefab/3D/MemberEvolution/MemberEvolution.prefab]のパスを明示
    private const string PathMemberStagingLevelUp = "Prefab/3D/MemberLevelUp/MemberLevelUp.prefab";                        ///< [Prefab/3D/MemberLevelUp/MemberLevelUp.prefab]のパスを明示
    private const string PathMemberStagingLevelUpBg = "Prefab/3D/MemberLevelUp/MemberLevelUp_Bg.prefab";                    ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Bg.prefab]のパスを明示
    private const string PathMemberStagingLevelUpCard01 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card01.prefab";            ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Card01.prefab]のパスを明示
    private const string PathMemberStagingLevelUpCard02 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card02.prefab";            ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Card02.prefab]のパスを明示
    private const string PathMemberStagingLevelUpCard03 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card03.prefab";            ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Card03.prefab]のパスを明示
    private const string PathMemberStagingLevelUpCard04 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card04.prefab";            ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Card04.prefab]のパスを明示
    private const string PathMemberStagingLevelUpExcellent = "Prefab/3D/MemberLevelUp/MemberLevelUp_Excellent.prefab";    ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Excellent.prefab]のパスを明示
    private const string PathMemberStagingLevelUpSkillUp = "Prefab/3D/MemberLevelUp/MemberLevelUp_SkillUp.prefab";        ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_SkillUp.prefab]のパスを明示
    private const string PathMemberStagingLevelUpSuccess = "Prefab/3D/MemberLevelUp/MemberLevelUp_Success.prefab";        ///< [Prefab/3D/MemberLevelUp/MemberLevelUp_Success.prefab]のパスを明示
    private const string PathMemberStagingParamUp = "Prefab/3D/MemberParamUp/MemberParamUp.prefab";                        ///< [Prefab/3D/MemberParamUp/MemberParamUp.prefab]のパスを明示
    private const string PathMemberStagingTapArea = "Prefab/UI/MemberStaging/MemberStaging_TapArea.prefab";                ///< [Prefab/UI/MemberStaging/MemberStaging_TapArea.prefab]のパスを明示
    private const string PathMemberStagingTouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";                             ///< [Prefab/UI/Dialog/TouchScreen.prefab]のパスを明示
    /// <summary>
    /// Assigned in Init. Only the properties for the current category are set and the rest stay
    /// null, while the tap area and touch screen are created for every category.
    /// </summary>
    public GameObject MemberStagingEvolution { get; private set; }                  ///< [MemberStagingEvolution]のゲームオブジェクト
    public GameObject MemberStagingLevelUp { get; private set; }                    ///< [MemberStagingLevelUp]のゲームオブジェクト
    public GameObject MemberStagingLevelUpBg { get; private set; }                  ///< [MemberStagingLevelUpBg]のゲームオブジェクト
    public GameObject MemberStagingLevelUpCard01 { get; private set; }              ///< [MemberStagingLevelUpCard01]のゲームオブジェクト
    public GameObject MemberStagingLevelUpCard02 { get; private set; }              ///< [MemberStagingLevelUpCard02]のゲームオブジェクト
    public GameObject MemberStagingLevelUpCard03 { get; private set; }              ///< [MemberStagingLevelUpCard03]のゲームオブジェクト
    public GameObject MemberStagingLevelUpCard04 { get; private set; }              ///< [MemberStagingLevelUpCard04]のゲームオブジェクト
    public GameObject MemberStagingLevelUpExcellent { get; private set; }           ///< [MemberStagingLevelUpExcellent]のゲームオブジェクト
    public GameObject MemberStagingLevelUpSkillUp { get; private set; }             ///< [MemberStagingLevelUpSkillUp]のゲームオブジェクト
    public GameObject MemberStagingLevelUpSuccess { get; private set; }             ///< [MemberStagingLevelUpSuccess]のゲームオブジェクト
    public GameObject MemberStagingParamUp { get; private set; }                    ///< [MemberStagingParamUp]のゲームオブジェクト
    public GameObject MemberStagingTapArea { get; private set; }                    ///< [MemberStagingTapArea]のゲームオブジェクト
    public GameObject MemberStagingTouchScreen { get; private set; }                ///< [MemberStagingTouchScreen]のゲームオブジェクト

    /// 画面遷移の呼び先
    public enum Jump {
        Top = 0,                                    ///< トップ
        Unit,                                       ///< ユニット画面
        LevelUp,                                    ///< レベルアップの演出画面
        ParamUp,                                    ///< パラメーターアップ演出画面
        Evolution,                                  ///< 進化の演出画面
        List,                                       ///< カード一覧画面
        Sale,                                       ///< 売却確認画面
        None                                        ///< 指定なし
    };

    /// メンバー強化の演出が何に対するかのカテゴリ
    public enum StagingCategory {
        /// <summary>
        /// These values must match what the caller passes as stagingCategory, because the field is
        /// compared with them after an int cast.
        /// </summary>
        Evolution = 0,              ///< 「進化」に関する演出
        LevelUp = 1,                ///< 「レベルアップ」に関する演出
        ParamUp = 2,                ///< 「パラメータアップ」に関する演出
    };

    /// 演出の際に再生する声のカテゴリ
    public enum StagingVoiceCategory
    {
        LevelUp = 0,                ///< レベルアップ成功の際のボイス
        Evolution,                  ///< 進化成功の際のボイス
        ParamUp,                    ///< パラメータアップ確認画面の際のボイス
    };

    /// <summary>
    /// Filled by categoryDownLoadCheck and walked by download. Entries are only appended here.
    /// </summary>
    List<string> m_downloadPath = new List<string>();

    /////////////////////////////////////////////////////
    /// @property UserData
    /// @brief スマートフォンのアプリ上に保存されているユーザー情報を取得する
    /// Append商品ID：206
    ///
    /// <返却される値>
    ///   UserObject …… ユーザー情報クラス
    ///   例）ユーザー情報クラスの取得例
    ///      UserObject userObj = UserData;
    ///       （スタミナを取得したい場合）
    ///         int stamina = userObj.stamina;
    public UserObject UserData { get { return SysUser.Instance; } }
    //-------------------------------------------------
    /// @property MasterData
    /// @brief スマートフォンのアプリ上に保存されているマスター情報を取得する
    /// Append商品ID：206
    ///
    /// <返却される値>
    ///   MasterObject …… マスター情報クラス
    ///   例）マスター情報クラスの取得例
    ///      MasterObject userObj = MasterData;
    ///       （無償石の数を取得したい場合）
    ///         int num = userObj.m_config.free_stone_num;
    public MasterObject MasterData { get { return SysMaster.Instance; } }

    /////////////////////////////////////////////////////
    /// @fn onAwake()
    /// @brief 最初におこなう内容
    /// Append商品ID：206
    protected override void onAwake() {
    }
    /////////////////////////////////////////////////////
    /// @fn FromNext()
    /// @brief 遷移してきた際に引数から演出の設定を受け取る
    /// Append商品ID：206
    ///
    /// <引数>
    /// @param[in] screen       …… 遷移してきた画面の種類（列挙子）
    /// @param[in] args         …… 遷移時に渡された引数
    /// @return 値なし
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args) {
        // Both keys are required. A missing key throws KeyNotFoundException, and unboxing needs
        // the values boxed as exactly long and int, so a boxed int for baseCardNum throws
        // InvalidCastException.
        m_baseCardNum = (long)args["baseCardNum"];
        m_stagingCategory = (int)args["stagingCategory"];

        // Each optional key below overwrites its field only when present; an absent key leaves the
        // field as it was.
        if (args.ContainsKey("selectCardNumCount")) {
            m_selectCardCount = (int)args["selectCardNumCount"];
        }

        if (args.ContainsKey("baseCardBeforLevel")) {
            m_baseCardBeforLevel = (int)args["baseCardBeforLevel"];
        }

        if (args.ContainsKey("getExp")) {
            m_getExp = (uint)args["getExp"];
        }

        if (args.ContainsKey("successDecision")) {
            m_successDecision = (int)args["successDecision"];
        }

        if (args.ContainsKey("skillStarLevel")) {
            m_skillStarLevel = (int)args["skillStarLevel"];
        }

        if (args.ContainsKey("expGauge")) {
            m_expGauge = (float)args["expGauge"];
        }

        if (args.ContainsKey("skillStarExp")) {
            m_skillStarExp = (int)args["skillStarExp"];
        }

        if (args.ContainsKey("rearCardId")) {
            m_rearCardId = (int)args["rearCardId"];
        }
    }

    /////////////////////////////////////////////////////
    /// @fn FromJump()
    /// @brief ジャンプしてきた際の初期化設定
    /// Append商品ID：206
    ///
    /// <引数>
    /// @param[in] screen       …… 遷移してきた画面の種類（列挙子）
    /// @return 値なし
    public void FromJump(AppScreen.ScreenType screen) {
    }

    /////////////////////////////////////////////////////
    /// @fn FromBack()
    /// @brief 戻ってきた際の初期化設定
    /// Append商品ID：206
    ///
    /// <引数>
    /// @param[in] enumId       …… 遷移してきた画面の種類（列挙子）
    /// @return 値なし
    public void FromBack(int enumId) {}

    /////////////////////////////////////////////////////
    /// @fn DownloadResource()
    /// @brief 最初におこなう呼び出しのリソース確保内容
    /// Append商品ID：206
    public IEnumerator DownloadResource() {
        // Builds the full path list first, then queues each path; the coroutine yields a single
        // frame after queuing.
        categoryDownLoadCheck();
        download(m_downloadPath);
        yield return null;
    }

    /// <summary>
    /// Passes every path with TagName so UnloadResource can release them; an empty list queues
    /// nothing.
    /// </summary>
    void download(List<string> paths) {
        int i = 0;
        int max = paths.Count;
        for (; i < max; i++) {
            AppResourceManager.Download(paths[i], TagName);
        }
    }

    /////////////////////////////////////////////////////
    /// @fn UnloadResource()
    /// @brief 最初におこなう呼び出しのリソース開放内容
    /// Append商品ID：206
    public void UnloadResource() {
        // Releases everything registered with TagName, including the instances, loaded textures
        // and the evolution result dialog.
        AppTagManager.ReleaseTags(TagName);
    }

    /////////////////////////////////////////////////////
    /// @fn Init()
    /// @brief 画面の初期化
    /// Append商品ID：206
    public IEnumerator Init() {
        // The tap area goes on the Fore layer and the touch screen on Front. Both are created
        // before the category switch because MemberStagingEvolutionMain reaches the touch screen
        // through this scene's property.
        MemberStagingTapArea = AppUIManager.CreateInstance(
                 PathMemberStagingTapArea,
                 App.UI.Fore,
                 TagName
                );

        MemberStagingTouchScreen = AppUIManager.CreateInstance(
                PathMemberStagingTouchScreen,
                App.UI.Front,
                TagName
               );

        //-------------------------------------------------
        // 文字の先読み
        PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Member);

        // Polls once per frame until the Member string category is loaded. Without this wait, a
        // component started by UpdateStart could read strings such as the evolution dialog title
        // before they exist.
        while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Member)) {
            yield return null;
        }

        // Only the branch for m_stagingCategory runs. Each branch loads textures from card paths
        // that categoryDownLoadCheck queued for the same category.
        switch (m_stagingCategory){
            case (int)StagingCategory.Evolution:
                //-------------------------------------------------
                //進化の演出
                MemberStagingEvolution = AppUIManager.CreateInstance(
                    PathMemberStagingEvolution,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingEvolutionMain memberStagingEvolutionMain =
                    MemberStagingEvolution.GetComponent<MemberStagingEvolutionMain>();

                int baseCardId = SysUser.GetCardObject(m_baseCardNum).card_id;
                string pathRearEvolution = SysPath.GetCard20(m_rearCardId);
                string pathBeforEvolution = SysPath.GetCard20(baseCardId);
                // imgChr01 gets the card from m_rearCardId and imgChr02 the base card as it is
                // now, matching the after and before fields of MemberStagingEvolutionMain.
                memberStagingEvolutionMain.imgChr01.Texture =
                    AppResourceManager.Load<Texture>(pathRearEvolution, TagName);
                memberStagingEvolutionMain.imgChr02.Texture =
                    AppResourceManager.Load<Texture>(pathBeforEvolution, TagName);

                // Holds the animator in its Off state, so nothing shows until
                // MemberStagingEvolutionMain.OnStart plays In from UpdateStart.
                AnimatorHelper.Get(MemberStagingEvolution).Play("Off");
                break;

            case (int)StagingCategory.LevelUp:
                //-------------------------------------------------
                // レベルアップの演出
                MemberStagingLevelUp = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUp,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpBg = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpBg,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpCard01 = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpCard01,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpCard02 = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpCard02,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpCard03 = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpCard03,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpCard04 = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpCard04,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpExcellent = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpExcellent,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpSkillUp = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpSkillUp,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingLevelUpSuccess = AppUIManager.CreateInstance(
                    PathMemberStagingLevelUpSuccess,
                    App.UI.Main,
                    TagName
                   );

                // The level up animation component is attached to this scene's own object. That is
                // why UpdateStart fetches it with GetComponent on this object rather than on a
                // created instance.
                this.transform.gameObject.AddComponent<MemberStagingLevelUpAnimation>();
                MemberStagingLevelUpMain memberStagingLevelUpMain =
                    MemberStagingLevelUp.GetComponent<MemberStagingLevelUpMain>();

                // The level up branch shows only the base card's image; m_rearCardId is not read
                // here.
                int cardId = SysUser.GetCardObject(m_baseCardNum).card_id;
                string path = SysPath.GetCard20(cardId);
                memberStagingLevelUpMain.img_Chr.Texture =
                    AppResourceManager.Load<Texture>(path, TagName);
                break;

            case (int)StagingCategory.ParamUp:
                //-------------------------------------------------
                // パラメータアップの演出
                MemberStagingParamUp = AppUIManager.CreateInstance(
                    PathMemberStagingParamUp,
                    App.UI.Main,
                    TagName
                   );

                MemberStagingParamUpMain memberStagingParamUpMain =
                    MemberStagingParamUp.GetComponent<MemberStagingParamUpMain>();

                UCardObject uCardObj = SysUser.GetCardObject(m_baseCardNum);
                string path2 = SysPath.GetCard20(uCardObj.card_id);
                memberStagingParamUpMain.img_Chr.Texture =
                    AppResourceManager.Load<Texture>(path2, TagName);
                // Keeps the parameter up animation in its All_00_Off state until
                // MemberStagingParamUpMain.OnStart runs.
                AnimatorHelper.Get(MemberStagingParamUp).Play("All_00_Off");
                break;
        }
        yield return null;
    }

    /////////////////////////////////////////////////////
    /// @fn UpdateStart()
    /// @brief 初期化の最後におこなう演出の処理
    /// Append商品ID：206
    public void UpdateStart() {
        // Registers the basic BGM cue sheet, sets a one second fade out and plays the cue named
        // "11". MemberStagingEvolutionMain.seBgmRemove later stops this same sheet by name.
        SysSound.CueSheetInfo cueSheetInfo = SysSound.GetBasicBgm();
        AppCueSheet appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
            cueSheetInfo.cueSheetName,
            false,
            cueSheetInfo.cueSheetPath
        );

        appCueSheet.setFadeOutTime(1f);
        appCueSheet.playBgm("11");

        // Starts the component Init set up for the category. The same int comparison is used as in
        // Init, so the object it reaches was created there.
        switch (m_stagingCategory) {
            case (int)StagingCategory.Evolution:
                MemberStagingEvolution.GetComponent<MemberStagingEvolutionMain>().OnStart();
                break;

            case (int)StagingCategory.LevelUp:
                GetComponent<MemberStagingLevelUpAnimation>().OnStart();
                break;

            case (int)StagingCategory.ParamUp:
                MemberStagingParamUp.GetComponent<MemberStagingParamUpMain>().OnStart();
                break;
        }
    }


    /// <summary>
    /// Reads m_baseCardNum and m_stagingCategory, which FromNext sets. The common entries come
    /// first: tap area, touch screen, the base card's GetCard20 and GetCard02 images, the character
    /// voice sheet (awb and acb) and the card SE sheet.
    /// </summary>
    void categoryDownLoadCheck() {
        m_downloadPath.Add(PathMemberStagingTapArea);
        m_downloadPath.Add(PathMemberStagingTouchScreen);

        UCardObject uCardObject = SysUser.GetCardObject(m_baseCardNum);
        // The owned card gives card_id, which looks up the master card whose chara_id selects the
        // voice sheet.
        MCardObject mcardObject = SysMaster.GetCardObject(uCardObject.card_id);

        string card20 = SysPath.GetCard20(uCardObject.card_id);
        string card02 = SysPath.GetCard02(uCardObject.card_id);

        m_downloadPath.Add(card20);
        m_downloadPath.Add(card02);

        SysSound.CueSheetInfo cueSheetInfoCardVoice = SysSound.GetCardVoice(mcardObject.chara_id);
        m_downloadPath.Add(cueSheetInfoCardVoice.cueSheetAwbDownloadPath);
        m_downloadPath.Add(cueSheetInfoCardVoice.cueSheetAcbDownloadPath);

        SysSound.CueSheetInfo cueSheetInfoSe = SysSound.GetCardSe();
        m_downloadPath.Add(cueSheetInfoSe.cueSheetAcbDownloadPath);
        m_downloadPath.Add(cueSheetInfoSe.cueSheetAwbDownloadPath);

        switch (m_stagingCategory) {
            // Evolution adds its 3D prefab, the middle size result dialog parts and the
            // m_rearCardId image that Init loads into imgChr01.
            case (int)StagingCategory.Evolution:
                m_downloadPath.Add(PathMemberStagingEvolution);
                m_downloadPath.Add("Prefab/UI/MemberStaging/DialogContM_ResultEvolution.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogBase_M.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogBtnL_Ne_Po.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogTitle_Icon.prefab");

                m_downloadPath.Add(SysPath.GetCard20(m_rearCardId));
                break;

            // Level up queues all nine prefabs Init creates, the wide dialog parts, a shader, the
            // result SE sheet and a skill star asset.
            case (int)StagingCategory.LevelUp:
                m_downloadPath.Add(PathMemberStagingLevelUp);
                m_downloadPath.Add(PathMemberStagingLevelUpBg);
                m_downloadPath.Add(PathMemberStagingLevelUpCard01);
                m_downloadPath.Add(PathMemberStagingLevelUpCard02);
                m_downloadPath.Add(PathMemberStagingLevelUpCard03);
                m_downloadPath.Add(PathMemberStagingLevelUpCard04);
                m_downloadPath.Add(PathMemberStagingLevelUpExcellent);
                m_downloadPath.Add(PathMemberStagingLevelUpSkillUp);
                m_downloadPath.Add(PathMemberStagingLevelUpSuccess);
                m_downloadPath.Add("Prefab/UI/MemberStaging/DialogContW_ResultLevelUp.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogBase_W.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogBtnL_Ne_Po.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogTitle_Icon.prefab");
                m_downloadPath.Add("Shader/SpriteAlphaTransition.shader");

                SysSound.CueSheetInfo cueSheetInfoCardSe = SysSound.GeResultSe();
                m_downloadPath.Add(cueSheetInfoCardSe.cueSheetAcbDownloadPath);
                m_downloadPath.Add(cueSheetInfoCardSe.cueSheetAwbDownloadPath);
                m_downloadPath.Add("ScriptableObject/Skill/SkillStar.asset");
                break;

            // Parameter up adds its prefab, the large dialog parts, a shader and a staging asset,
            // then the item images from itemDownLoadCheck.
            case (int)StagingCategory.ParamUp:
                m_downloadPath.Add(PathMemberStagingParamUp);
                m_downloadPath.Add("Prefab/UI/MemberStaging/DialogContL_ResultParamUp.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogBase_L.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogBtnL_Ne_Po.prefab");
                m_downloadPath.Add("Prefab/UI/Dialog/DialogTitle_Icon.prefab");
                m_downloadPath.Add("Shader/SpriteAlphaTransition.shader");
                m_downloadPath.Add("ScriptableObject/Staging/StagingParamUp.asset");
                itemDownLoadCheck();
                break;
        }
    }

    /// <summary>
    /// Scans every master item and queues the image path for each whose item_category equals 2,
    /// then one fixed item image. For example, items with categories 1, 2 and 2 add two item paths
    /// plus the fixed one; with no items only the fixed path is added.
    /// </summary>
    void itemDownLoadCheck() {
        int itemMax = SysMaster.Instance.m_item.Length;
        for (int i = 0; i < itemMax; i++) {
            MItemObject mItemObject = SysMaster.Instance.m_item[i];
            if (mItemObject.item_category == 2) {
                string path = SysPath.GetItem(mItemObject.item_id);
                m_downloadPath.Add(path);
            }
        }
        m_downloadPath.Add("Img/Item01/Item01_000.png");
    }
}
