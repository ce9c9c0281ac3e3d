/*
 * Drives the panel for one spot. SpotChange records the spot ID and, when the name differs from
 * the one shown, refreshes name, look and drop-item icons; UpdateTime then asks ArbeitDataManager
 * whether the spot is open and shows either the possible-time label with an active start button or
 * a countdown with a greyed-out one. UpdateTime can be called repeatedly: it rewrites the label
 * only when the formatted text changes and swaps the two states only when the other one is
 * showing. In, Out and Off play the panel's animations with the start button untouchable while
 * they run, and In restores touch only for an open spot.
 */
using System;
using PrideRia;
using UnityEngine;

/// <summary>
/// スポットの情報
/// </summary>
[System.Serializable]
public class ArbeitMainSpotInfo
{
    #region メンバ変数
    //=============================================
    // メンバ変数
    //=============================================
    //アニメーション
    public AnimatorObject anim;
    public GameObject spotInfoObj;

    /// <summary>スポット名</summary>
    public UILabel spotNameLabel;
    /// <summary>残り時間</summary>
    public UILabel timeLabel;
    /// <summary>参加可能時刻</summary>
    public UILabel possibleTimeLabel;
    /// <summary>スポット開始ボタン</summary>
    public BtnInfo btnStart;
    /// <summary>
    /// One icon per slot, filled in SpotChange from the same index of the spot's dropItemList, so
    /// that list needs at least as many entries as this array.
    /// </summary>
    public UITexture[] itemTextureList;
    /// <summary>スポット情報を表示しているか</summary>
    bool m_dispFlg = false;
    /// <summary>表示しているスポットのID</summary>
    int m_spotId = -1;
    #endregion

    #region プロパティ
    //=============================================
    // プロパティ
    //=============================================
    /// <summary>スポット情報を表示しているか</summary>
    public bool IsDisp
    {
        get
        {
            return m_dispFlg;
        }
    }
    #endregion

    #region アニメーション
    /// <summary>
    ///スポット情報表示
    /// </summary>
    /// <param name="finish_">終了時のコールバック</param>
    public void In(System.Action finish_ = null)
    {
        // The flag is set before the animation starts, so IsDisp reads true while In is still
        // playing; touch stays off until the finish callback decides.
        m_dispFlg = true;
        btnStart.DisableTouch();
        anim.In(
            delegate
            {
                // Checked when the animation ends rather than when it starts, so the touch state
                // matches the spot at that moment. Only collider touch is restored here; the
                // greyed-out look stays as playEnable or playDisable set it.
                if(MonoSingleton<ArbeitDataManager>.Instance.Spot.IsEnable(m_spotId))
                {
                    btnStart.EnableTouch();
                }

                if(finish_ != null)
                {
                    finish_();
                }
            }
        );
    }
    /// <summary>
    ///スポット情報を画面下に残して表示を消す
    /// </summary>
    /// <param name="finish_">終了時のコールバック</param>
    public void Out(System.Action finish_ = null)
    {
        // IsDisp turns false and touch goes off at once, not when the animation ends.
        m_dispFlg = false;
        btnStart.DisableTouch();
        anim.Out(finish_);
    }
    /// <summary>
    ///ボタン入力を無効にして表示を消す
    /// </summary>
    public void OutAndDisablePlay()
    {
        Out(
                delegate
                {
                    // Forced, so the countdown look and greyed-out button are applied even if the
                    // possible-time label is already hidden.
                    playDisable(true);
                }
            );
    }
    /// <summary>
    ///スポット情報を表示から完全に消す
    /// </summary>
    /// <param name="finish_">終了時のコールバック</param>
    public void Off(System.Action finish_ = null)
    {
        m_dispFlg = false;
        btnStart.DisableTouch();
        anim.Off(finish_);
    }
    #endregion

    #region スポット変更
    /// <summary>
    ///表示しているスポットを変更する
    /// </summary>
    /// <param name="spotId_">スポットID</param>
    public void SpotChange(int spotId_)
    {
        // Stored before the lookup, so UpdateTime and In use this ID even when the lookup returns
        // null and nothing else is refreshed.
        m_spotId = spotId_;
        ArbeitDataSpot.SpotData info = MonoSingleton<ArbeitDataManager>.Instance.Spot.GetSpotData( spotId_ );
        if(info == null)
        {
            return;
        }

        bool isEnable = MonoSingleton<ArbeitDataManager>.Instance.Spot.IsEnable( spotId_ );

        // The shown name acts as the change test: a spot whose name equals the current label skips
        // the label, forced state and icon refresh and only gets UpdateTime.
        if(isEqualSpotName( info.spotName ) == false)
        {
            spotNameLabel.text = info.spotName;
            // Forced because the labels may be in either state from the previous spot, and the
            // unforced switch acts only when the opposite label is active.
            if(isEnable == false)
            {
                playDisable( true );
            }
            else
            {
                playEnable( true );
            }
            int count = itemTextureList.Length;
            for(int i = 0; i < count; i++)
            {
                itemTextureList[i].mainTexture = getItemTexture( info.dropItemList[i].type, info.dropItemList[i].option_id );
            }
        }

        UpdateTime();
    }
    #endregion

    #region 残り時間設定
    /// <summary>
    ///時刻に合わせて参加できる場所の表示をセットする
    /// </summary>
    public void UpdateTime()
    {
        bool isEnable = MonoSingleton<ArbeitDataManager>.Instance.Spot.IsEnable( m_spotId );

        if(isEnable == false)
        {
            TimeSpan diff = MonoSingleton<ArbeitDataManager>.Instance.Spot.GetRemainTime( m_spotId );
            // TimeSpan.Hours stops at 23, so whole days are folded back in: 1 day 3 h 5 m 9 s
            // gives 27 hours, shown as "27:05:09".
            int hours = diff.Hours + diff.Days * 24;
            int minutes = diff.Minutes;
            int seconds = diff.Seconds;

            // playDisable runs only on a text change, and unforced, so it acts only while the
            // possible-time label is still showing.
            if(setRemainTime( hours, minutes, seconds ))
            {
                playDisable();
            }
        }
        else
        {
            // Unforced: switches back only while the countdown label is active, so an already
            // enabled display is left alone.
            playEnable();
        }
    }

    /// <summary>
    ///親から入ってきた時間が現在の時間と違う場合時間表示を変える
    /// </summary>
    /// <param name="hour_">残り時間時間</param>
    /// <param name="min_">残り時間分</param>
    /// <param name="second_">残り時間秒</param>
    /// <returns>受信した時間が現在の表示時間と違う場合はTrue</returns>
    private bool setRemainTime(int hour_, int min_, int second_)
    {
        bool ret = false;

        String remainTime = getRemainTime(hour_, min_, second_);
        // Comparing with the current label text skips the rewrite and tells the caller nothing
        // changed when the value is the same as last time.
        if(timeLabel.text.Equals( remainTime ) == false)
        {
            timeLabel.text = remainTime;
            ret = true;
        }

        return ret;
    }
    /// <summary>
    ///残り時間を文字列で返す
    /// </summary>
    /// <param name="hour_">残り時間時間</param>
    /// <param name="min_">残り時間分</param>
    /// <param name="second_">残り時間秒</param>
    /// <returns>残り時間文字列</returns>
    private String getRemainTime(int hour_, int min_, int second_)
    {
        // Each field is padded to at least two digits; hours above 99 just widen, so 100, 2, 7
        // gives "100:02:07".
        return string.Format( "{0:00}:{1:00}:{2:00}", hour_, min_, second_ );
    }
    #endregion

    #region 参加可能時刻
    /// <summary>
    ///スポットの参加可能時刻をセットする
    /// </summary>
    /// <param name="text_">参加可能時刻</param>
    public void SetPossibleTime(string text_)
    {
        possibleTimeLabel.text = text_;
    }

    /// <summary>
    ///参加可能なスポット表示を有効化
    /// </summary>
    /// <param name="forceFlg_">入力の状態に関係なく表示を変えるかどうか</param>
    private void playEnable(bool forceFlg_ = false)
    {
        // Acts when the countdown is showing, so the state really changes, or when forced;
        // otherwise Enable is not called again.
        if(timeLabel.gameObject.activeInHierarchy || forceFlg_)
        {
            possibleTimeLabel.gameObject.SetActive( true );
            timeLabel.gameObject.SetActive( false );
            btnStart.Enable();
        }
    }
    /// <summary>
    ///参加不可能なスポット表示を有効化
    /// </summary>
    /// <param name="forceFlg_">入力の状態に関係なく表示を変えるかどうか</param>
    private void playDisable(bool forceFlg_ = false)
    {
        // Mirror of playEnable: acts when the possible-time label is showing or when forced.
        if(possibleTimeLabel.gameObject.activeInHierarchy || forceFlg_)
        {
            possibleTimeLabel.gameObject.SetActive( false );
            timeLabel.gameObject.SetActive( true );
            btnStart.Disable();
        }
    }
    #endregion

    #region スポット名
    /// <summary>
    ///スポット名をセットする
    /// </summary>
    /// <param name="spotName_">スポット名</param>
    private void setSpotName(string spotName_)
    {
        spotNameLabel.text = spotName_;
    }
    /// <summary>
    ///今のスポット名と入ってきたスポット名が同じかチェックする
    /// </summary>
    /// <param name="spotName_">確認をするスポット名</param>
    /// <returns>同じ場合はTrue</returns>
    private bool isEqualSpotName(string spotName_)
    {
        // Exact, case-sensitive comparison; SpotChange uses it to decide whether to refresh.
        if(spotNameLabel.text.Equals( spotName_ ))
        {
            return true;
        }

        return false;
    }
    #endregion

    #region リソースに依存した部分
    private Texture getItemTexture(int itemType_, int? optionId_)
    {
        // The icon path comes from the item type and optional option ID, and the texture is loaded
        // under the "Arbeit" tag, not this screen's.
        return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), "Arbeit" );
    }
    #endregion

    #region 内部定義
    //=============================================
    // 内部定義
    //=============================================
    /// <summary>
    /// ボタン情報
    /// </summary>
    [System.Serializable]
    public class BtnInfo
    {
        public CommonButton btn;

        /// <summary>
        /// Reports the button component's enabled flag; touch() only toggles the collider and does
        /// not change it.
        /// </summary>
        public bool IsTouch
        {
            get
            {
                return btn.enabled;
            }
        }

        /// <summary>
        /// Enable and Disable set both the greyed-out look and collider touch, while EnableTouch
        /// and DisableTouch change touch only, so the look set here survives the animations in In
        /// and Out.
        /// </summary>
        public void Enable()
        {
            btn.SetGreyedOut( false );
            touch( true );
        }

        public void Disable()
        {
            btn.SetGreyedOut( true );
            touch( false );
        }

        public void EnableTouch()
        {
            touch( true );
        }

        public void DisableTouch()
        {
            touch( false );
        }

        private void touch(bool on_)
        {
            btn.EnableCollider( on_ );
        }

        /// <summary>
        /// The button state passed to the delegate is ignored, and a null process_ yields a handler
        /// that does nothing.
        /// </summary>
        public void AddEventClick(System.Action process_)
        {
            btn.SetDelegate(
                delegate (CommonButton.State state_) {
                    if(process_ != null)
                    {
                        process_();
                    }
                }
            ); ;
        }
    }

    [System.Serializable]
    public class AnimatorObject
    {
        [SerializeField]
        private Animator m_anime;
        private AnimatorHelper m_animeHelper = null;
        private System.Action m_finishDel = null;

        /// <summary>
        /// Builds the helper on first use and stops whatever is playing on every access, so each
        /// In, Out, On or Off interrupts the previous animation before starting its own.
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                if(m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get( m_anime );
                }

                m_animeHelper.Stop();
                return m_animeHelper;
            }
        }

        public void In(System.Action finishDel = null)
        {
            // Only one callback is kept: the finish delegate reads m_finishDel when the animation
            // ends, so a later call before then replaces which callback runs.
            m_finishDel = finishDel;

            Anime.Play( "In", delegate {
                onFinish();
            }
            );
        }

        public void Out(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play( "Out", delegate {
                onFinish();
            }
            );
        }

        public void On(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play( "On", delegate {
                onFinish();
            }
            );
        }

        public void Off(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play( "Off", delegate {
                onFinish();
            }
            );
        }

        private void onFinish()
        {
            if(m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }
    #endregion
}
