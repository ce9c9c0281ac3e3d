/*
 * Drives the in-game score panel: a remaining-time readout, coin and item counters, and the
 * panel's In/Out animation. The time, coin and item values each cache their last value and rewrite
 * a label only when the value changes. AnimatorBase holds the shared Animator helper and finish
 * callback, and AnimatorTime adds On and Off plays for the timer. The timer turns red and plays On
 * once the time reaches five seconds. Init resets the counters and timer colour and writes the
 * game's starting time.
 */
using UnityEngine;
using PrideRia;

/// <summary>
/// スコア制御クラス
/// </summary>
[System.Serializable]
public class ArbeitMainScore {

    [System.Serializable]
    public class Time : AnimatorTime
    {
        public UILabel rest;
        public UILabel unit;
        public UILabel time;
        public UILabelColorContainerMaster color;

        // 時間
        private int m_remainTime;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // 残り時間
            m_remainTime = 0;

            // 残り時間のセット
            SetTime((int)AppScene<AppSceneArbeit>.Instance.InGame.Time.GameTime);

            // カラー初期化
            color.ApplyColorIndex = 0;
        }

        /// <summary>
        /// 残り時間の設定
        /// </summary>
        public void SetTime(int time_)
        {
            // Only a changed value is written. Init zeroes m_remainTime first, so a starting
            // GameTime of 60 writes "60", but a starting GameTime of 0 leaves the label as it was.
            if (m_remainTime != time_)
            {
                m_remainTime = time_;
                time.text = time_.ToString();

                // ５秒前になっていたら、残り時間を赤くする
                if(m_remainTime <= 5 && color.ApplyColorIndex==0){
                    // Switches to colour index 1 once, on the first value of 5 or less while the
                    // index is still 0. Going from 6 to 5 turns the timer red and plays On, and a
                    // later 4 changes only the text. Init resets the index to 0 after its own
                    // SetTime call.
                    color.ApplyColorIndex = 1;
                    On();
                }
            }
        }

        public void SetRest()
        {

        }

        public void SetUnit()
        {

        }
    }

    [System.Serializable]
    public class AnimatorTime : AnimatorBase
    {
        public void On(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("On", (GameObject go) => { onFinish(); }, null);
        }

        public void Off(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Off", (GameObject go) => { onFinish(); }, null);
        }
    }

    [System.Serializable]
    public class AnimatorObject : AnimatorBase
    {
        public void In(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("In", (GameObject go) => { onFinish(); }, null);
        }

        public void Out(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Out", (GameObject go) => { onFinish(); }, null);
        }

        public void On(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("On", (GameObject go) => { onFinish(); }, null);
        }

        public void Off(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Off", (GameObject go) => { onFinish(); }, null);
        }
    }

    [System.Serializable]
    public class AnimatorBase
    {
        [UnityEngine.SerializeField]
        private Animator m_anime;

        // アニメ制御ヘルパー
        private AnimatorHelper m_animeHelper;

        /// <summary>
        /// Protected so the subclasses' play methods can store into it; it is a single slot,
        /// overwritten by every play call.
        /// </summary>
        protected System.Action m_finishDel;

        /// <summary>
        /// アニメ制御
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                if (m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_anime);
                }
                return m_animeHelper;
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        protected void onFinish()
        {
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }

    [UnityEngine.SerializeField]
    private AnimatorObject anim;

    public Time time;
    public UILabel coin;
    public UILabel item;

    private int m_coin;
    private int m_item;

    public void Init()
    {
        m_coin = 0;
        m_item = 0;

        // Calls the private setters directly because the cached values are already 0, and the
        // public setters' change check would otherwise skip writing the labels.
        setCoin(m_coin);
        setItem(m_item);

        time.Init();
    }

    public void SetCoin(int coin_)
    {
        if (m_coin != coin_)
        {
            m_coin = coin_;
            setCoin(m_coin);
        }
    }

    private void setCoin(int coin_)
    {
        coin.text = coin_.ToString();
    }

    public void SetItem(int itemCount_)
    {
        if (m_item != itemCount_)
        {
            m_item = itemCount_;
            setItem(m_item);
        }
    }

    private void setItem(int item_)
    {
        item.text = item_.ToString();
    }

    public void In(System.Action finish_ = null)
    {
        anim.In(finish_);
    }

    public void Out(System.Action finish_ = null)
    {
        anim.Out(finish_);
    }
}
