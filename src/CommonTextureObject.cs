/*
 * Shows a texture on a UITexture, either given directly, loaded synchronously from a path and tag,
 * or loaded asynchronously. During an asynchronous load an optional indicator is shown. Any
 * pending request is aborted when a new load starts, when a texture is set, and when the object is
 * disabled or destroyed, so only the latest request can land.
 */
using UnityEngine;

public class CommonTextureObject : MonoAutoHierarchy
{
    [SerializeField] UITexture m_texture;
    [SerializeField] Transform m_ctrl_Indicator;
    [SerializeField] string m_keyword;

    protected override void Reset()
    {
        base.Reset();

        // Without a keyword, Reset picks the first UITexture found under this object.
        if (m_keyword == null || m_keyword == string.Empty)
        {
            setHierarchy(out m_texture);
        }
    }

    /// <summary>
    /// Editor context-menu command that redoes the search, matching the keyword as a substring of
    /// the object name (isMatch false).
    /// </summary>
    [ContextMenu("SetHierarchy")]
    void setHierarchy()
    {
        if (m_keyword != string.Empty)
        {
            setHierarchy(out m_texture, m_keyword, false);
        }
        else
        {
            setHierarchy(out m_texture);
        }
    }

    /// <summary>
    /// SetTexture(Texture) is also the completion callback given to LoadRequest below. The
    /// abort_request at its end therefore clears m_request and hides the indicator once an
    /// asynchronous load delivers.
    /// </summary>
    public void SetTexture(Texture texture)
    {
        m_texture.mainTexture = texture;
        m_texture.Update();

        enableIndicater(false);
        abort_request();
    }

    public void SetTexture(string path, string tagName)
    {
        var tex = AppResourceManager.Load<Texture>(path, tagName);
        SetTexture(tex);
    }

    public void SetTextureAsync(string path, string tagName)
    {
        // Cancels the previous load first so an older, slower request cannot overwrite the newer
        // texture.
        abort_request();

        enableIndicater(true);
        m_request = AppResourceManager.LoadRequest<Texture>(SetTexture, path, tagName);
    }

    void enableIndicater(bool enable)
    {
        if (m_ctrl_Indicator == null)
        {
            return;
        }

        m_ctrl_Indicator.gameObject.SetActive(enable);
    }
    void abort_request()
    {
        if (m_request != null)
        {
            m_request.Abort();
        }

        // The indicator is hidden even when no request was pending.
        enableIndicater(false);
        m_request = null;
    }

    AppResourceManager.Request m_request;

    void OnDisable()
    {
        abort_request();
    }
    void OnDestroy()
    {
        abort_request();
    }
}
