/*
 * Drives the card detail dialog, which has a status tab and a profile tab plus name, zoom and
 * small-character sub-panels. Additional must run first: it stores the download tag, wires the tab
 * callbacks and creates the small character. After that, one of the OnStart methods gathers level,
 * stats, bond, training, rarity and lock state for a user card, album card, scout card or another
 * player's card. All of them feed the private init, which resets to the status tab and initialises
 * every sub-panel. Callers can learn whether the lock toggle changed through IsLockChange, and can
 * hook the zoom start and end through SetOnStart and SetOnEnd.
 */
using UnityEngine;
using Comm.Core.Api;

public class UIDialogCardDetailMain : MonoBehaviour
{
    //-------------------------------------------
    [SerializeField] private UIDialogCardDetailTab m_tabStatus;
    [SerializeField] private UIDialogCardDetailTab m_tabProfile;
    [SerializeField] private UIDialogCardDetailName m_cardName;
    [SerializeField] private UIDialogCardDetailStatus m_cardStatus;
    [SerializeField] private UIDialogCardDetailProfile m_cardProfile;
    [SerializeField] private UIDialogCardDetailZoom m_zoom;
    [SerializeField] private UIDialogCardDetailSdChr m_sdChr;
    /// <summary>
    /// Set by Additional and reused by every later OnStart call, so those calls depend on
    /// Additional having run.
    /// </summary>
    private string m_tagName;
    //-------------------------------------------
    public bool IsLockChange
    {
        // Forwards the name panel's flag, which is reset on each init and set when a lock request
        // differs from the initial lock state.
        get { return m_cardName.IsLockChange; }
    }
    //-------------------------------------------
    /// <summary>初期データ</summary>
    public void
        Additional
        (string tagName)
    {
        /// この辺データの保持系
        m_tagName = tagName;

        /// 各要素作成
        m_tabStatus.Setup(this.onClickStatusTab);
        // Each tab reports its clicks back here, so the two private handlers below switch between
        // the panels.
        m_tabProfile.Setup(this.onClickProfileTab);
        m_zoom.Setup();
        m_sdChr.CreateSd(tagName);
    }

    public void
        SetOnStart
        (System.Action colOn)
    {
        // The callback is stored on the zoom panel, which decides when to invoke it.
        m_zoom.OnStart = colOn;
    }

    public void
        SetOnEnd
        (System.Action colOff)
    {
        m_zoom.OnEnd = colOff;
    }

    /// <summary>ステータスタブがクリックされたときに行われる処理</summary>
    private void onClickStatusTab()
    {
        // Status view shows the stats and zoom and hides the profile and small character; only the
        // other tab is disabled here, as the clicked tab handles its own state.
        m_tabProfile.Enable(false);
        this.m_cardStatus.gameObject.SetActive(true);
        this.m_cardProfile.gameObject.SetActive(false);
        this.m_zoom.gameObject.SetActive(true);
        this.m_sdChr.Enable(false);
    }
    /// <summary>プロフィールタブがクリックされたときに行われる処理</summary>
    private void onClickProfileTab()
    {
        // Profile view is the mirror image: profile and small character on, stats and zoom off.
        m_tabStatus.Enable(false);
        this.m_cardProfile.gameObject.SetActive(true);
        this.m_cardStatus.gameObject.SetActive(false);
        this.m_zoom.gameObject.SetActive(false);
        this.m_sdChr.Enable(true);
    }
    /// <summary>Dialogに情報を渡す 独自のパラメータ引数版</summary>
    /// <param name="u_card">Uカード</param>
    public void OnStartUserCard(
          GenericObjects.User.UCard.UCardObject u_card
        , double? parameter_coefficient = null
        , UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None
        , System.Action<string> onSuccessLock = null
        )
    {
        // Training count feeds both the ad-lib skill level and the stat calculation below.
        int card_id = u_card.card_id;
        int numLv = u_card.card_level;
        int numSpecialTraining = u_card.specialtraining;
        int numRarity = u_card.star_level;
        int numAdlibSkillLevel = SysUser.GetAdlibSkillLevel(numSpecialTraining);
        uint numExp = u_card.card_exp;
        // A favorite_flag of 1 means locked; passing a non-null lock value is what makes the name
        // panel show the lock button.
        bool isLock = (u_card.favorite_flag == 1) ? true : false;

        // Displayed stats come from master data scaled by level, training count and the optional
        // coefficient, not from the user record.
        var cardParamator = SysMaster.GetCardParamator(
            card_id
            , numLv
            , numSpecialTraining
            , parameter_coefficient);

        int param_cmd = cardParamator.comedy;      /// スタータス[コメディ]
        int param_perf = cardParamator.action;     /// スタータス[パフォーマンス]
        int param_serious = cardParamator.serious; /// スタータス[シリアス]
        GenericObjects.Master.MCard.MCardObject mCard = SysMaster
            .GetCardObject(card_id);
        // Bond is stored per bloom group, so cards sharing a group share it; with no record it
        // shows as 0.
        GenericObjects.User.UCardIntimacy.UCardIntimacyObject uCI
            = SysUser.GetUCardIntimacyObject(mCard.bloom_group_id);

        int numIntimacy = 0;
        if (uCI != null)
        {
            numIntimacy = uCI.intimacy;
        }
        // Only this path passes the user card, which the lock button needs for its card number,
        // along with the lock callback.
        init(
            m_tagName
            , card_id
            , numLv
            , param_cmd
            , param_perf
            , param_serious
            , numIntimacy
            , numSpecialTraining
            , numRarity
            , numAdlibSkillLevel
            , numExp
            , isLock
            , u_card
            , parameter_coefficient
            , seasonBadge
            , isMyCard: true
            , onSuccessLock: onSuccessLock
            );
    }
    /// <summary>Dialogに情報を渡す アルバム用</summary>
    /// <param name="cardID">カードマスタID</param>
    public void
        OnStartAlbumCard(int cardID
        , UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
    {
        // Album and scout entries show base master stats at level 1, with training 0, rarity 1,
        // ad-lib level 1 and experience 0.
        GenericObjects.Master.MCard.MCardObject card = SysMaster.GetCardObject(cardID);
        GenericObjects.User.UCardIntimacy.UCardIntimacyObject uCI
            = SysUser.GetUCardIntimacyObject(card.bloom_group_id);
        int numIntimacy = 0;
        if (uCI != null)
        {
            numIntimacy = uCI.intimacy;
        }
        // No lock value is passed, so the lock button is hidden for album cards.
        init(
                  m_tagName
                , cardID
                , 1
                , card.comedy
                , card.action
                , card.serious
                , numIntimacy
                , 0
                , 1
                , 1
                , 0
                , seasonBadge: seasonBadge
                , isMyCard: true
            );
    }
    /// <summary>Dialogに情報を渡す スカウト用</summary>
    /// <param name="cardID">カードマスタID</param>
    public void
        OnStartScoutCard(int cardID
        , UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
    {
        // Same fixed level-1 values as the album path; only the source screen differs.
        GenericObjects.Master.MCard.MCardObject card = SysMaster.GetCardObject(cardID);
        GenericObjects.User.UCardIntimacy.UCardIntimacyObject uCI
            = SysUser.GetUCardIntimacyObject(card.bloom_group_id);
        int numIntimacy = 0;
        if (uCI != null)
        {
            numIntimacy = uCI.intimacy;
        }
        // Also omits the lock value, so scout cards show no lock button.
        init(
                  m_tagName
                , cardID
                , 1
                , card.comedy
                , card.action
                , card.serious
                , numIntimacy
                , 0
                , 1
                , 1
                , 0
                , seasonBadge: seasonBadge
                , isMyCard: true
            );
    }
    /// <summary>マルチ、ギルド用</summary>
    /// <param name="cardID">カードマスタID</param>
    /// <param name="cardLevel">カードレベル</param>
    /// <param name="numIntimacy">絆レベル</param>
    /// <param name="numSpecialTraining">特訓回数</param>
    /// <param name="numStarSkillLevel">レア度</param>
    /// <param name="numAdlibSkillLevel">アドリブスキルレベル</param>
    public void
        OnStartOthersCard(int cardID
        , int cardLevel
        , int numIntimacy
        , int numSpecialTraining
        , int numStarSkillLevel
        , int numAdlibSkillLevel
        , double? parameter_coefficient = null
        , UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
    {
        // Stats are calculated the same way as for user cards, but the bond, rarity and ad-lib
        // values come in from the caller.
        var cardParamator = SysMaster.GetCardParamator(
            cardID
            , cardLevel
            , numSpecialTraining
            , parameter_coefficient);
        int param_cmd = cardParamator.comedy;       /// 表示用スタータス[コメディ]
        int param_perf = cardParamator.action;      /// 表示用スタータス[パフォーマンス]
        int param_serious = cardParamator.serious; /// 表示用スタータス[シリアス]
        // With no lock value, no user card and isMyCard false, another player's card shows no lock
        // button and no experience.
        init(
                  m_tagName
                , cardID
                , cardLevel
                , param_cmd
                , param_perf
                , param_serious
                , numIntimacy
                , numSpecialTraining
                , numStarSkillLevel
                , numAdlibSkillLevel
                , parameter_coefficient: parameter_coefficient
                , seasonBadge: seasonBadge
            );
    }
    /// <summary>
    /// Shared by every OnStart path: it puts the dialog back on the status tab, then fills each
    /// sub-panel from the gathered values.
    /// </summary>
    private void
        init(
              string tagName
            , int cardID
            , int cardLevel
            , int numCo, int numAc, int numSr
            , int numIntimacy
            , int numSpecialTraining
            , int numStarSkillLevel
            , int numAdlibSkillLevel
            , long? numExp = null
            , bool? isLock = null
            , GenericObjects.User.UCard.UCardObject u_card = null
            , double? parameter_coefficient = null
            , UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None
            , bool isMyCard = false
            , System.Action<string> onSuccessLock = null
        )
    {
        // These two calls and the three SetActive calls restore the status tab as the start state,
        // whichever tab was open before.
        m_tabStatus.Enable(true);
        m_tabProfile.Enable(false);
        m_cardStatus.gameObject.SetActive(true);
        m_cardProfile.gameObject.SetActive(false);
        m_zoom.gameObject.SetActive(true);
        /// ここから下はwwwの読み込み完了している保証がある
        /// UIを実際に更新する
        m_cardName.Init(isLock, cardID, u_card, seasonBadge,onSuccessLock);
        // The status panel gets the experience, user card, coefficient and isMyCard flag, which
        // vary by entry path.
        m_cardStatus.Init(
            tagName
            , cardID
            , cardLevel
            , numCo, numAc, numSr
            , numIntimacy
            , numSpecialTraining
            , numStarSkillLevel
            , numAdlibSkillLevel
            , numExp
            , u_card
            , parameter_coefficient
            , isMyCard
            );

        m_cardProfile.Init(cardID);
        m_zoom.Init(cardID);
        m_sdChr.Init(cardID, tagName);
        // The small character is created and initialised but kept hidden until the profile tab is
        // chosen.
        m_sdChr.Enable(false);
    }
}
