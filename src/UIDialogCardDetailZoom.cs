/*
 * Shows a card texture that switches between a small view and a large zoomed view. Setup must run
 * first: it binds taps on the card collider to zoomIn and taps on the filter collider to zoomOut.
 * Init then reads the card's master data, resets the state to Small and loads the small texture.
 * zoomIn acts only from Small and zoomOut only from Large; each passes through Move while its "In"
 * or "Out" animation plays and reaches the other state in the animation callback, so taps during
 * an animation are ignored.
 */
using UnityEngine;

public class UIDialogCardDetailZoom : MonoBehaviour
{
    [SerializeField]
    private UITexture m_texture;
    [SerializeField]
    private BoxCollider m_colCard;
    [SerializeField]
    private BoxCollider m_colFilter;
    [SerializeField]
    private Animator m_animeMain;
    [SerializeField]
    private UITransformTransition m_transition;

    [SerializeField]
    private UISprite m_plus;

    private AnimatorHelper m_anime;
    /// <summary>
    /// Small and Large only change inside the animation callbacks, while Move blocks both zoom
    /// methods.
    /// </summary>
    private CurrentState m_currentState;

    private int m_card_id;
    private int m_chara_id;
    private int m_rarity;
    private int m_bloomCount;

    private enum CardSize
    {
        /// <summary>
        /// Large takes the value 3, and the number goes into the plus sprite name, for example
        /// Large with rarity 4 gives "Plus03_Rarity04".
        /// </summary>
        Small = 2,
        Large,
    }

    private enum CurrentState
    {
        Small,
        Move,
        Large,
    }

    public System.Action OnStart;
    public System.Action OnEnd;

    // Use this for initialization
    public void Setup()
    {
        m_anime = AnimatorHelper.Get(m_animeMain);
        m_plus.gameObject.SetActive(true);

        //カードタッチ処理
        UIEventListener.Get(m_colCard.gameObject).onClick += (go) =>
        {
            //タッチで拡大へ
            this.zoomIn();
        };

        //フィルタータッチ処理
        UIEventListener.Get(m_colFilter.gameObject).onClick += (go) =>
        {
            //タッチして戻す
            this.zoomOut();
        };
    }

    public void Init(int cardID)
    {
        m_card_id = cardID;
        var card = SysMaster.GetCardObject(cardID);
        m_chara_id = card.chara_id;
        m_rarity = card.rarity;
        m_bloomCount = card.bloom;
        m_currentState = CurrentState.Small;
        //スモールでロード開始
        this.loadTextureAsync(CardSize.Small);
        this.setPlusMark(CardSize.Small);
    }

    private void zoomIn()
    {
        if (m_currentState == CurrentState.Small)
        {
            //コライダーON
            m_colFilter.enabled = true;

            //サウンド再生
            MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

            //開始時コールバック
            if (OnStart != null)
            {
                OnStart();
            }

            // The transition is re-initialised at the start of each zoom-in, before the large
            // texture is requested.
            m_transition.OnInit();

            m_currentState = CurrentState.Move;
            this.loadTextureAsync(CardSize.Large);
            // The filter collider is enlarged before the animation starts, so the tap that zooms
            // out can land anywhere on the enlarged filter.
            this.setZoomFilter(CardSize.Large);
            m_anime.Stop();
            m_anime.Play("In", (GameObject go) =>
            {
                m_currentState = CurrentState.Large;
                this.setPlusMark(CardSize.Large);
            }, null);
        }
    }

    private void zoomOut()
    {
        if (m_currentState == CurrentState.Large)
        {
            //サウンド再生
            MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

            m_currentState = CurrentState.Move;
            m_anime.Stop();
            this.loadTextureAsync(CardSize.Small);

            // Small's plus mark and filter scale are restored only after "Out" finishes, while the
            // small texture is requested as the animation starts.
            m_anime.Play("Out", (GameObject go) =>
            {
                //終了時コールバック
                if (OnEnd != null)
                {
                    OnEnd();
                }
                //コライダーOFF
                m_colFilter.enabled = false;

                m_currentState = CurrentState.Small;
                this.setPlusMark(CardSize.Small);
                this.setZoomFilter(CardSize.Small);
            }, null);
        }
    }

    private void setPlusMark(CardSize size)
    {
        string spriteName = string.Empty;

        // Only a bloom count of exactly 2 shows the plus mark; any other count sets an empty
        // sprite name.
        if (m_bloomCount == 2)
        {
            spriteName = string.Format("Plus0{0}_Rarity0{1}", (int)size, m_rarity);
        }
        m_plus.spriteName = spriteName;
    }

    private void loadTextureAsync(CardSize size)
    {
        string fileName = string.Empty;
        if (size == CardSize.Small)
        {
            fileName = SysPath.GetCard02(m_card_id);
        }
        else
        {
            fileName = SysPath.GetCard03(m_card_id);
        }

        // The texture is assigned in the load callback, so the previous image stays until the new
        // one arrives.
        AppResourceManager.LoadAsync<Texture>((Texture tex) => 
        {
            m_texture.mainTexture = tex;
        },
        fileName, "CardTexture");
    }

    private void setZoomFilter(CardSize size)
    {
        Vector3 localScale = Vector3.one;

        if (size == CardSize.Large)
        {
            // Large scales the filter collider by AppView.FullScale, and Small resets it to one.
            localScale *= AppView.FullScale;
        }

        m_colFilter.transform.localScale = localScale;
    }
}
