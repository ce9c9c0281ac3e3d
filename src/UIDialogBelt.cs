/*
 * Shows a text belt that plays its In, On and Out clips in a chain. Each clip's end callback
 * starts the next one. When Out ends, the belt hides itself and passes the object to the caller's
 * finish callback. A tap on the collider cuts the chain short with an Off clip, which ends the
 * same way. Init must run first, because it fetches the animator helper that every other method
 * uses and wires the tap handler.
 */
using UnityEngine;

public class UIDialogBelt : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label = null;

    // アニメーション
    [SerializeField]
    private Animator m_animeMain = null;
    [SerializeField]
    private BoxCollider m_col = null;

    private GameObjectDelegate m_finishDel = null;
    private GameObjectDelegate m_updateDel = null;
    private AnimatorHelper m_anime;

    public void Init()
    {
        m_anime = AnimatorHelper.Get(m_animeMain);

        // 削除ボタン
        setDel();

        gameObject.SetActive(false);
    }

    public string Text
    {
        get
        {
            return m_label.text;
        }
        set
        {
            // A null value leaves the current label text as it is, so In can be called without
            // text to show the last text again.
            if(value != null)
            {
                m_label.text = value;
            }
        }
    }

    public void In(string beltText = null, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        gameObject.SetActive(true);

        if(beltText != null)
        {
            Text = beltText;
        }

        // Both callbacks are replaced on every call, so an In without them clears the ones from an
        // earlier In.
        m_finishDel = finishDel;
        m_updateDel = updateDel;

        inAnime();
    }

    private void inAnime()
    {
        stopAnime();
        m_anime.Play("In", obj =>
        {
            onAnime();
        }, m_updateDel);
    }

    private void onAnime()
    {
        stopAnime();
        m_anime.Play("On", obj =>
        {
            outAnime();
        }, m_updateDel);
    }

    private void outAnime()
    {
        stopAnime();
        m_anime.Play("Out", go =>
        {
            gameObject.SetActive(false);

            if(m_finishDel != null)
            {
                m_finishDel(go);
            }
        }, m_updateDel);
    }

    private void stopAnime()
    {
        if (m_anime.IsPlay)
        {
            m_anime.Stop();
        }
    }

    private void setDel()
    {
        // A tap at any stage replaces the running clip with Off, whose end hides the belt and runs
        // the finish callback just as Out does.
        AppClickSoundEventClick.Get(m_col.gameObject).onClick += go =>
        {
            stopAnime();
            m_anime.Play("Off", animeGo =>
            {
                gameObject.SetActive(false);

                if (m_finishDel != null)
                {
                    m_finishDel(animeGo);
                }
            }, m_updateDel);
        };
    }
}
