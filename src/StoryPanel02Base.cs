/*
 * Adds a header texture and a blank-list message to the story panel base; panels switch the
 * message on when nothing is shown.
 */
using UnityEngine;

/// <summary>
/// StoryPanel02BaseクラスのState.
/// </summary>
public class StoryPanel02Base : StoryPanel01Base
{
    [SerializeField] private UITexture m_texture = null;
    [SerializeField] private GameObject m_blankText = null;

    public void SetTexture(Texture texture)
    {
        m_texture.mainTexture = texture;
    }

    public void SetActiveBlankText(bool enalbe)
    {
        m_blankText.SetActive(enalbe);
    }
}
