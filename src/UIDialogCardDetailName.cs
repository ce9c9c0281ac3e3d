/*
 * Shows a card's title, character name, class icon, act number and season badge, and runs its lock
 * toggle. Init records the starting lock state. When a lock value is given, it enables the lock
 * button, whose clicks send a lock or unlock request for the user card. The sprite and current
 * state change only after the server answers OK, and the optional callback then receives the
 * response hash. m_isChange tells whether the last request differs from the state at Init.
 */
using UnityEngine;
using Comm.Core.Api;

public class UIDialogCardDetailName : MonoBehaviour
{
    //-------------------------------------------
    private enum currentLock { Lock, None }
    //-------------------------------------------
    public UISprite spriteClass;
    [SerializeField]
    private UILabel m_labelAct;
    public UILabel labelName;
    public BoxCollider colLock;
    public UISprite spriteLock;

    public GameObject boostBadge;
    private GameObject m_currentActiveRarityObject;
    /// <summary>
    /// The placeholder takes a suffix chosen by getSeasonBadgeName.
    /// </summary>
    private const string SpriteNameSeason = "Badge_Season{0}";
    //-------------------------------------------
    private currentLock m_currentState;
    /// <summary>
    /// True when the most recent lock request differs from m_lock, the state captured at Init.
    /// </summary>
    private bool m_isChange;
    private bool m_lock;
    public bool IsLockChange
    {
        get { return m_isChange; }
    }
    private System.Action<string> onSuccessLock;
    //-------------------------------------------
    public void Init(
          bool? isLock
        , int cardID
        , GenericObjects.User.UCard.UCardObject u_card = null
        , UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None
        , System.Action<string> onSuccessLock = null
    )
    {
        // Both flags are reset on every Init, so a reused panel does not carry over the previous
        // card's change state.
        m_isChange = false;
        m_lock = false;
        // A lock value means the card belongs to the player. The click handler reads
        // u_card.card_no, so the caller must also pass u_card.
        if (isLock.HasValue) {
            m_lock = isLock.Value;
            this.changeSprite(isLock.Value);
            this.colLock.gameObject.SetActive(true);
            UIEventListener
                .Get(this.colLock.gameObject).onClick =
                (go) =>
                {
                    MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                    // The direction is chosen from m_currentState, which only changes on a
                    // successful response, so a failed request leaves the next click asking for
                    // the same change.
                    if (m_currentState == currentLock.None) {
                        this.setLock(true, u_card.card_no);
                    } else {
                        this.setLock(false, u_card.card_no);
                    }
                };
        } else {
            // With no lock value, the button is hidden and no handler is assigned.
            this.colLock.gameObject.SetActive(false);
        }
        //-----------
        /// ここから下はwwwの読み込み完了しているはずなので何かあったらクラッシュさせる
        /// UIを実際に更新する
        GenericObjects.Master.MCard.MCardObject mCard = SysMaster
            .GetCardObject(cardID);
        GenericObjects.Master.MChara.MCharaObject mChara = SysMaster
            .GetCharaObject(mCard.chara_id);
        this.setName(cardID);
        this.setClass(mChara.team_type);
        this.setAct(mCard.section_id);
        this.setSeason(seasonBadge);
        this.onSuccessLock = onSuccessLock;
    }
    /// <summary>クラス（チーム）を設定</summary>
    private void setClass(int classID)
    {
        // IDs are mapped into 0 to 4 except that 5 keeps its value: 7 gives IconClass02, 5 gives
        // IconClass05 and 10 gives IconClass00.
        spriteClass.spriteName = string.Format("IconClass0{0}", classID == 5 ? classID : classID % 5);
    }
    /// <summary>章を設定</summary>
    private void setAct(int act_num)
    {
        m_labelAct.text = Sys.GetFixedString(m_labelAct, act_num);
    }
    private void setName(int card_id)
    {
        GenericObjects.Master.MCard.MCardObject mCard = SysMaster
            .GetCardObject(card_id);
        int card_name_id = mCard.card_name_id;
        string charaName = SysString.GetCharaFullName(mCard.chara_id);
        // The label's own fixed string is used as the format, with the card name passed as the
        // first argument and the character's full name as the second.
        string labelStringFormat = Sys.GetFixedString(this.labelName);

        var cardNameString = PrideRia.FixedStringManager.Instance.GetString(
            FixedStringAppCategory.ID.D_CardName,
            card_name_id);

        labelName.text = string.Format(
            labelStringFormat,
            cardNameString,
            charaName);
    }
    /// <summary>カードをロックする</summary> 
    private void setLock(bool isLock, long cardNum)
    {
        if (isLock) {
            this.request(1, cardNum);
        } else { 
            this.request(0, cardNum);
        }
        // Set when the request is sent, not when it succeeds. For example, with a locked card an
        // unlock click sets true, and a later lock click sets it back to false.
        m_isChange = (isLock == m_lock) ? false : true;
    }

    private void changeSprite(bool isLock)
    {
        if (isLock) {
            this.m_currentState = currentLock.Lock;
            // Sprite suffix 1 is the locked look and 0 the unlocked look; m_currentState is kept
            // in step with it.
            spriteLock.spriteName = string.Format("LockBtn_{0}", 1);
        } else {
            this.m_currentState = currentLock.None;
            spriteLock.spriteName = string.Format("LockBtn_{0}", 0);
        }
    }

    private void request(int isLock,long cardNum)
    {
        SysRequestCardLock.Lock
            (cardNum
            ,isLock
            ,(Comm.Api.enStatusCode statusCode) =>
            {
                // On an error the network error dialog opens and the sprite and state stay as they
                // were.
                if(statusCode != Comm.Api.enStatusCode.OK)
                {
                    DialogNetworkError.OpenTop(statusCode);
                }
                else
                {
                    // The callback receives the hash from the stored CardLock response body, read
                    // after the request has succeeded.
                    changeSprite(isLock == 1);
                    if (onSuccessLock != null)
                    {
                    	// コールバック時にはページデータが引数として渡される
                    	// 画面がAPIレスポンスデータを保持するもののみ利用すること
                        onSuccessLock(Comm.ApiCommManager.Instance.DataStoreReader.CardLock.body.hash);
                    }
                }
            }
        );
    }

    private void setSeason(UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
    {
        // The sprite name is still set when the badge is hidden.
        boostBadge.SetActive(seasonBadge != UICardIcon.SeasonBadge.None);
        boostBadge.GetComponent<UISprite>().spriteName = this.getSeasonBadgeName(seasonBadge);
    }

    private string getSeasonBadgeName(UICardIcon.SeasonBadge badgeType)
    {
        string spriteNameBadge = string.Empty;
        // BestSeason, and any value not listed here, uses an empty suffix; the other three season
        // values each add their own suffix.
        switch (badgeType) {
            case UICardIcon.SeasonBadge.BestSeason:
                spriteNameBadge = string.Empty;
                break;
            case UICardIcon.SeasonBadge.PutiSeason:
                spriteNameBadge = "2";
                break;
            case UICardIcon.SeasonBadge.BestSeasonLesson:
                spriteNameBadge = "L";
                break;
            case UICardIcon.SeasonBadge.PutiSeasonLesson:
                spriteNameBadge = "L2";
                break;
        }
        return string.Format(SpriteNameSeason, spriteNameBadge);
    }

}
