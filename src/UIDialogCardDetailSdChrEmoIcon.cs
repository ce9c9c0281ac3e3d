/*
 * Replays an emotion icon's entry clip each time its object becomes active, using the animator and
 * clip name given by SetAnimeInfo.
 */
using UnityEngine;

public class UIDialogCardDetailSdChrEmoIcon : MonoBehaviour
{
    Animator m_animator;
    string m_animeIn;

    void OnEnable()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if(m_animator != null)
        {
            // Updating with zero delta before Play lets the entry clip start cleanly.
            m_animator.Update(0.0f);
            m_animator.Play(m_animeIn);
        }
    }

    public void SetAnimeInfo(Animator animator_, int index_)
    {
        m_animator = animator_;
        // Index 4 formats as Emo04_In and index 12 as Emo12_In.
        m_animeIn = string.Format("Emo{0:00}_In", index_);
    }
}
