/*
 * Keeps the serialized cloud Animator for the area environment and hands it out through the Cloud
 * property. Each Update call replays the cloud loop at a normalized time that depends on the given
 * angle.
 */
using UnityEngine;

/// <summary>
/// アルバイトマップ領域環境メイン.
/// </summary>
public class ArbeitMapAreaEnvMain : MonoBehaviour
{
    // UI.
    #region UI
    /// <summary>
    /// UI.
    /// </summary>
    [System.Serializable]
    public class UI
    {
        /// <summary>雲.</summary>
        public Cloud cloud;

        // 雲.
        #region CLOUD
        /// <summary>
        /// 雲.
        /// </summary>
        [System.Serializable]
        public class Cloud
        {
            // メンバ.
            #region MEMBER
            [SerializeField]
            private Animator anim = null;
            #endregion

            /// <summary>
            /// 更新.
            /// </summary>
            /// <param name="angle_">向いている角度.</param>
            public void Update(float angle_ = 0.0f)
            {
                float time = 0.0f;
                float add = 0.0f;
                // A zero angle leaves time at 0, so the loop restarts from its start. Any other
                // angle offsets the current normalized time: angle 3 at time 0.5 gives 0.5 +
                // 0.0999 = 0.5999.
                if (angle_ != 0.0f)
                {
                    // 現在位置取得.
                    time = anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
                    // 値調整.
                    add = angle_ * 0.0333f;
                    // 足す.
                    time += add;
                }

                // Plays on layer 0 from the computed normalized time, so a negative angle moves
                // the loop backwards from where it was.
                anim.Play("CloudAll_Loop", 0, time);
            }
        }
        #endregion
    }
    #endregion

    /// <summary>雲取得.</summary>
    public UI.Cloud Cloud
    {
        get
        {
            // Needs m_ui to be assigned in the inspector, because it starts as null.
            return m_ui.cloud;
        }
    }

    // メンバ.
    #region MEMBER
    [SerializeField]
    private UI m_ui = null;
    #endregion
}
