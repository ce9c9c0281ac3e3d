/*
 * Shows the screen title, a back button and a ticker label. ScrollAnimation returns a coroutine
 * that cycles two fixed strings through the ticker: each string rests until more than 2.0 of
 * AppTime.deltaTime has accumulated, drifts left until it passes its own width, then the next
 * string is set and the cycle repeats without end. Animations go through AnimatorObject, whose
 * single stored finish callback is replaced by each new call.
 */
using UnityEngine;
using System;
using System.Collections;
using PrideRia;


/// <summary>
/// アルバイトのメインタイトル
/// </summary>
[System.Serializable]
public class ArbeitMainTitle
{
    //=============================================
    // 内部定義
    //=============================================
    [System.Serializable]
    public class ScrollPanel
    {
        /// <summary>パネル</summary>
        public UIPanel panel = null;
        /// <summary>ラベル</summary>
        public UILabel label = null;

        public void Set(string text_)
        {
            label.text = text_;
        }
    }

    [System.Serializable]
    public class BtnInfo
    {
        public CommonButton btn;

        /// <summary>
        /// Always pairs the greyed-out look with collider touch; there are no touch-only variants
        /// here.
        /// </summary>
        public void Enable()
        {
            btn.SetGreyedOut( false );
            btn.EnableCollider( true );
        }

        public void Disable()
        {
            btn.SetGreyedOut( true );
            btn.EnableCollider( false );
        }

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
        private Animator m_anime = null;
        private AnimatorHelper m_animeHelper = null;
        private System.Action m_finishDel = null;

        /// <summary>
        /// Unlike the spot panel's version, this getter does not stop the running animation.
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                if(m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get( m_anime );
                }

                return m_animeHelper;
            }
        }

        public void In(System.Action finishDel = null)
        {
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

        public void Open(System.Action finishDel = null)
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
    //=============================================
    // メンバ変数
    //=============================================
    //アニメーション
    public AnimatorObject anim;

    /// <summary>タイトルのラベル</summary>
    public UILabel label;
    /// <summary>スクロールのパネル</summary>
    public ScrollPanel panel;
    /// <summary>撤退ボタン</summary>
    public BtnInfo btnBack;
    /// <summary>ラベルの幅</summary>
    private int m_scrollInfolabelWidth = 0;

    public void In(System.Action finish_ = null)
    {
        anim.In( finish_ );
    }

    public void Out(System.Action finish_ = null)
    {
        anim.Out( finish_ );
    }

    public void SetTitle(string title_)
    {
        label.text = title_;
    }

    public void SetTitleScroll(string name_)
    {
        panel.label.text = name_;
    }

    public IEnumerator ScrollAnimation()
    {
        // Returned, not started; the caller must drive it, and it never ends because the list is
        // not empty.
        return panelInfoScroll( new string[2] { FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 1403 ), FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 1404 )} );
    }

    private IEnumerator panelInfoScroll(string[] titleList_)
    {
        float labelPosX = 0;
        float timeCount = 0f;
        int listCount = 0;
        // An empty list leaves the label untouched and the coroutine ends at once.
        int titleListLen = titleList_.Length;

        //初めのメッセージ設定
        if(titleListLen > 0)
        {
            panel.Set( titleList_[listCount] );
            // Cached per message so the exit test below uses the current text's width.
            m_scrollInfolabelWidth = panel.label.width;
        }

        // The label's starting position becomes the resting point every later message returns to.
        labelPosX = panel.label.transform.localPosition.x;

        // Units per frame, so drift and slide-in speed depend on frame rate while the pause uses
        // AppTime.deltaTime.
        Vector3 leftSlideSpeed = new Vector3( 2f, 0f, 0f );
        Vector3 slideInSpeed = new Vector3( 20f, 0f, 0f );

        while(titleListLen > 0)
        {
            //出現位置まで右からくる
            if(panel.label.transform.localPosition.x > labelPosX + 10f)
            {
                // Slide-in after a reset: 20 per frame, snapping onto rest when the next step
                // would pass it. With rest at -100 the reset puts the label at 200, fourteen steps
                // reach -80, then the snap sets -100.
                if(panel.label.transform.localPosition.x - slideInSpeed.x > labelPosX)
                {
                    panel.label.transform.localPosition -= slideInSpeed;

                }
                else
                {
                    panel.label.transform.localPosition = new Vector3( labelPosX, panel.label.transform.localPosition.y, panel.label.transform.localPosition.z );
                }
            }
            else if(timeCount > 2.0f)
            {
                //左にスライドさせていく
                panel.label.transform.localPosition -= leftSlideSpeed;

                // With rest 0 and width 300 this is the first x below -310, reached at -312 after
                // 156 frames.
                if(panel.label.transform.localPosition.x < labelPosX - m_scrollInfolabelWidth - 10f)
                {
                    //初期位置に移動
                    panel.label.transform.localPosition = new Vector3( labelPosX * -2, 0f, 0f );
                    // Reset only here, so slide-in time counts toward the next pause.
                    timeCount = 0;
                    //メッセージの変更
                    listCount++;
                    // Wraps after the last message, so the two strings alternate forever.
                    if(titleListLen <= listCount)
                    {
                        listCount = 0;
                    }
                    panel.Set( titleList_[listCount] );
                    m_scrollInfolabelWidth = panel.label.width;
                }
            }

            timeCount += AppTime.deltaTime;

            yield return 0;
        }
    }
}
