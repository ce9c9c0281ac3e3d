/*
 * Fills one row of the voice list from a MenuVoiceDataList.ItemData: type icon, NEW badge, year,
 * title, a shortened line of text and a play button. SetUp stores the data and two click
 * callbacks, then fills every part in one pass, so calling it again overwrites all of them. The
 * button has separate objects for obtained and unobtained voices; only the matching one is shown
 * and clickable, and its click passes the voice id to the matching callback. AnimatorObject plays
 * named clips and calls its finish callback at once when no clip can play.
 */
using System;
using UnityEngine;

public class MenuVoiceListItemMain : MonoBehaviour {
    //============================================================================================================
    // フィールド.
    //============================================================================================================
    /// NEWアイコン.
    [SerializeField]
    private UnityEngine.GameObject m_new;

    /// ボイスタイプアイコン.
    [SerializeField]
    private UISprite m_voiceType;

    /// タイトル.
    [SerializeField]
    private UILabel m_title;

    /// 年.
    [SerializeField]
    private UILabel m_year;

    /// 本文.
    [SerializeField]
    private UILabel m_text;

    /// ボタン.
    [SerializeField]
    private Btn m_btn;

    [Serializable]
    public class Btn {

        [Serializable]
        public class BtnData {

            /// ボタン.
            public GameObject btn;

            /// ボタン衝突判定.
            public BoxCollider collider;

            /// アニメーションオブジェクト.
            public AnimatorObject anim;
        }

        /// 入手していないとき.
        [SerializeField]
        BtnData not;

        /// 入手しているとき.
        [SerializeField]
        BtnData have;

        /// <summary>
        /// Shows exactly one of the two button objects.
        /// </summary>
        public void Have(bool have_) {
            not.btn.SetActive(!have_);
            have.btn.SetActive(have_);
        }

        /// <summary>
        /// Clears the unobtained button's handler and collider, then assigns rather than adds the
        /// obtained button's handler, so repeated setup leaves a single handler. The handler plays
        /// the click sound before running act_.
        /// </summary>
        public void ClickEvent(Action act_) {
            UIEventListener.Get(not.btn).onClick = null;

            not.collider.enabled  = false;
            have.collider.enabled = true;

            UIEventListener.Get(have.btn).onClick = delegate(GameObject go) {
                MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                act_();
            };
        }

        /// <summary>
        /// Mirror of ClickEvent for an unobtained voice: only the unobtained button's collider and
        /// handler stay live.
        /// </summary>
        public void ClickEventOff(Action act_) {
            UIEventListener.Get(have.btn).onClick = null;

            have.collider.enabled = false;
            not.collider.enabled  = true;

            UIEventListener.Get(not.btn).onClick = delegate(GameObject go) {
                MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                act_();
            };
        }

        /// <summary>
        /// On and Off play clips only on the obtained button's animator.
        /// </summary>
        public void On() {
            have.anim.On();
        }

        public void Off() {
            have.anim.Off();
        }
    }

    // ------------------------------------------------
    // ----------------- パブリック

    /// <summary>
    /// セットアップ.
    /// </summary>
    public void SetUp(MenuVoiceDataList.ItemData data_, Action<int> click_, Action<int> notGetClick_) {
        this.m_data = data_;

        this.m_click = click_;
        this.m_clickNotGet = notGetClick_;

        this.setUp();
    }

    /// <summary>
    /// セット.
    /// </summary>
    private void setUp() {
        this.icon();
        this.year();
        this.title();
        this.body();
        this.btn();
    }

    /// <summary>
    /// アイコン.
    /// </summary>
    private void icon() {
        this.iconType();
        this.iconNew();
    }

    /// <summary>
    /// アイコン タイプ.
    /// </summary>
    private void iconType() {
        // The stored number is cast to Sys.MypageVoiceType. Season maps to one sprite and both
        // birthday kinds share another. Any other value leaves path empty, which hides the icon.
        var type = this.m_data.mPackage.voice_type;

        var path = string.Empty;

        switch ((Sys.MypageVoiceType)type) {
            case Sys.MypageVoiceType.Season: {
                    path = TypeSeason;
                }
                break;

            case Sys.MypageVoiceType.UserBirthday:
            case Sys.MypageVoiceType.CharacterBirthday: {
                    path = TypeBirthday;
                }
                break;

            default: {
               
                }
                break;
        }

        bool set = (path.Length > 0);

        m_voiceType.gameObject.SetActive(set);

        if (set) {
            m_voiceType.spriteName = path;
        }
    }

    /// <summary>
    /// アイコン New.
    /// </summary>
    private void iconNew() {
        this.m_new.gameObject.SetActive(this.m_data.newFlg);
    }

    /// <summary>
    /// 年.
    /// </summary>
    private void year() {
        // The year is inserted into the common Year0 format string.
        this.m_year.text = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.Year0), this.m_data.year);
    }

    /// <summary>
    /// タイトル.
    /// </summary>
    private void title() {
        this.m_title.text = SysString.GetVoicePackageTitleName(this.m_data.mPackage.voice_package_id);
    }

    /// <summary>
    /// 本文.
    /// </summary>
    private void body() {
        // Flattens the serif to one line by removing CR and LF, then keeps at most 10 characters
        // plus an ellipsis. Example: a 14-character line becomes its first 10 characters followed
        // by "…", and a line of exactly 10 characters is kept whole. Lengths count UTF-16 code
        // units, as string.Length and Substring do.
        int num = 10;
        string sub = "…";

        string text = this.m_data.mVoice.serif;
        text = text.Replace("\r", string.Empty).Replace("\n", string.Empty);

        if (text.Length > num) {
            text = text.Substring(0, num) + sub; 
        }

        this.m_text.text = text;
    }

    /// <summary>
    /// ボタン.
    /// </summary>
    private void btn() {
        // getFlg picks which button is shown and which callback a click reaches. playFlg picks the
        // On or Off clip on the obtained button.
        this.m_btn.Have(this.m_data.getFlg);

        if (this.m_data.getFlg) {
            this.m_btn.ClickEvent(this.click);
        } else {
            this.m_btn.ClickEventOff(this.clickNotGet);
        }

        if (this.m_data.playFlg) {
            this.m_btn.On();
        } else {
            this.m_btn.Off();
        }
            
            
    }

    // ------------------------------------------------
    // ----------------- プライベート

    /// <summary>
    /// click.
    /// </summary>
    private void click() {
        // Both click paths pass only the voice id, read from m_data at click time.
        this.m_click(this.m_data.voiceId);
    }

    /// <summary>
    /// 未入手クリック.
    /// </summary>
    private void clickNotGet() {
        this.m_clickNotGet(this.m_data.voiceId);
    }

    private MenuVoiceDataList.ItemData m_data;

    private Action<int> m_click;
    private Action<int> m_clickNotGet;

    /// <summary>タイプ.</summary>
    private const string TypeSeason   = "Mn_VoiceType01";
    private const string TypeBirthday = "Mn_VoiceType02";

    [Serializable]
    public class AnimatorObject {
        //============================================================================================================
        // フィールド.
        //============================================================================================================

        /// アニメーター.
        [SerializeField]
        private Animator m_anime;

        /// 完了コールバック.
        protected Action m_finishDel;

        /// キャッシュしておく.
        private AnimatorHelper m_animeHelper;

        // ------------------------------------------------
        // ----------------- パブリック

        /// <summary>
        /// ヘルパー.
        /// </summary>
        private AnimatorHelper helper {
            // Returns null when no animator is assigned or its object is inactive in the
            // hierarchy. Otherwise it builds the helper once and, on later calls, stops the cached
            // one first so a new clip replaces any running one.
            get {
                if (this.m_anime == null) return null;
                if (this.m_anime.gameObject.activeInHierarchy == false) return null;

                if (this.m_animeHelper == null) {
                    this.m_animeHelper = AnimatorHelper.Get(this.m_anime);
                } else
                    this.m_animeHelper.Stop();

                return this.m_animeHelper;
            }
        }

        /// <summary>
        /// イン.
        /// </summary>
        public void In(Action finishDel = null) {
            this.play("In", finishDel);
        }

        /// <summary>
        /// アウト.
        /// </summary>
        public void Out(Action finishDel = null) {
            this.play("Out", finishDel);
        }

        /// <summary>
        /// 押されている.
        /// </summary>
        public void On(Action finishDel = null) {
            this.play("On", finishDel);
        }

        /// <summary>
        /// 押されていない.
        /// </summary>
        public void Off(Action finishDel = null) {
            this.play("Off", finishDel);
        }

        /// <summary>
        /// 終了時に呼んで下さい.
        /// </summary>
        protected void onFinish() {
            if (this.m_finishDel != null) {
                this.m_finishDel();
            }
        }

        // ------------------------------------------------
        // ----------------- プライベート

        /// <summary>
        /// play.
        /// </summary>
        private void play(string clipName_, Action finish_) {
            // The callback is stored before the helper is fetched. If there is no helper, it fires
            // at once, so callers waiting on completion still continue. A new play call replaces
            // any callback stored by an earlier one.
            this.m_finishDel = finish_;

            AnimatorHelper helper = this.helper;

            if (helper == null) {
                this.onFinish();
                return;
            }
    
            helper.Play(clipName_, delegate(GameObject go) { this.onFinish(); }, null);
        }
    }
}
