/*
 * Controls the row of jump buttons shown before a jump. It plays the group's In and Out
 * animations, fills each button's label and click handler from spot data, shows only as many
 * buttons as there are open spots, and greys out or enables buttons around a chosen spot. Regist
 * pairs button index i with the spot data at index i. Control relies on spot id n sitting at
 * button index n - 1.
 */
using UnityEngine;

/// <summary>
/// ジャンプ前画面のボタン郡制御
/// </summary>
[System.Serializable]
public class ArbeitMainJumpBtn
{
    /// <summary>
    /// Wraps one CommonButton. Enable and Disable always toggle grey-out and the collider together,
    /// so the button's look and its hit area stay in step.
    /// </summary>
    [System.Serializable]
    public class BtnInfo
    {
        public CommonButton btn;

        public void Enable()
        {
            btn.SetGreyedOut(false);
            btn.EnableCollider(true);
        }

        public void Disable()
        {
            btn.SetGreyedOut(true);
            btn.EnableCollider(false);
        }

        /// <summary>
        /// ボタンのイベント登録
        /// </summary>
        public void AddEventClick(System.Action process_)
        {
            // The button state passed in by CommonButton is ignored, and a null process_ makes the
            // click do nothing.
            btn.SetDelegate((CommonButton.State state_) =>
            {
                if (process_ != null)
                {
                    process_();
                }
            });
        }
    }

    /// <summary>
    /// アニメ制御
    /// </summary>
    [System.Serializable]
    public class AnimatorObject
    {
        [UnityEngine.SerializeField]
        private Animator m_anime;

        // アニメ制御ヘルパー
        private AnimatorHelper m_animeHelper;

        private System.Action m_finishDel;

        /// <summary>
        /// Unlike the balloon version, reading this does not stop the current animation; it only
        /// creates the helper on first access.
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

        public void Open(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Off", (GameObject go) => { onFinish(); }, null);
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void onFinish()
        {
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }

    [UnityEngine.SerializeField]
    private AnimatorObject m_anim;

    public BtnInfo[] btnJump;

    /// <summary>
    /// INアニメ
    /// </summary>
    public void In(System.Action finish_ = null)
    {
        m_anim.In(finish_);
    }

    /// <summary>
    /// OUTアニメ
    /// </summary>
    public void Out(System.Action finish_ = null)
    {
        m_anim.Out(finish_);
    }

    /// <summary>
    /// ボタンの登録
    /// </summary>
    public void Regist(System.Action<int> btnResult_)
    {
        // The loop runs over buttons, not spots. An index with no spot data leaves that button's
        // label and handler untouched.
        int cnt = btnJump.Length;
        for (int i = 0; i < cnt; ++i)
        {
            var spotData = MonoSingleton<ArbeitDataManager>.Instance.Spot.GetSpotDataForIdx(i);
            if (spotData == null)
            {
                continue;
            }

            var btn = btnJump[i];

            // ボタンのセット
            btn.btn.SetLabel(spotData.spotName);
            // spotData is declared inside the loop, so each lambda captures its own spot and
            // reports that spot's id, not the button index.
            btn.AddEventClick(() => { btnResult_(spotData.spotId); });
        }
    }

    /// <summary>
    /// 開放状況に応じて表示切り替え
    /// </summary>
    public void SetActives()
    {
        // Buttons at indices below the open count are shown and the rest are hidden; for example,
        // openCnt 2 with 4 buttons shows only buttons 0 and 1.
        int openCnt = MonoSingleton<ArbeitDataManager>.Instance.Spot.OpenCnt();
        int cnt = btnJump.Length;
        for (int i = 0; i < cnt; ++i)
        {
            if (i < openCnt)
            {
                btnJump[i].btn.SetActive(true);
            } else
            {
                btnJump[i].btn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// コントロールすべきボタンかどうか
    /// </summary>
    public void Control(int spotId_ = 0)
    {
        // A positive spot id disables only that spot's button and enables all the others, so
        // spotId_ 3 disables btnJump[2]. Zero or a negative id enables every button.
        if (spotId_ > 0)
        {
            btnDiable(spotId_);
        } else
        {
            btnEnable(spotId_);
        }
    }

    /// <summary>
    /// ボタンの有効化
    /// </summary>
    /// <param name="spotId_"></param>
    private void btnEnable(int spotId_)
    {
        // Spot id n maps to index n - 1. An id of 0 or below gives a negative idx and enables all
        // buttons; otherwise only the matching button is enabled and the rest are disabled.
        int idx = spotId_ - 1;
        int cnt = btnJump.Length;
        for (int i = 0; i < cnt; ++i)
        {
            if (idx < 0)
            {
                // すべてのボタンを有効化
                btnJump[i].Enable();
            } else if (idx == i)
            {
                btnJump[i].Enable();
            } else
            {
                btnJump[i].Disable();
            }
        }
    }

    /// <summary>
    /// ボタンの無効化
    /// </summary>
    private void btnDiable(int spotId_)
    {
        // Works as the mirror of btnEnable: a negative idx disables every button, otherwise the
        // matching button is disabled and the others are enabled.
        int idx = spotId_ - 1;
        int cnt = btnJump.Length;
        for (int i = 0; i < cnt; ++i)
        {
            if (idx < 0)
            {
                // すべてのボタンを無効化
                btnJump[i].Disable();
            } else if (idx == i)
            {
                btnJump[i].Disable();
            } else
            {
                btnJump[i].Enable();
            }
        }
    }
}
