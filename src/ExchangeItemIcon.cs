/*
 * Icon for one exchange item: it loads a texture chosen by item type and option id, shows the
 * count, and forwards collider clicks to an action that can be replaced.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class ExchangeItemIcon : MonoAutoHierarchy
{
    #region public

    #region MonoBehaviour

    // ---------------------------------------------

    [FormerlySerializedAs("m_indicator")]
    [SerializeField]
    Transform m_indicator;
    [FormerlySerializedAs("m_texture")]
    [SerializeField]
    UITexture m_texture;
    [FormerlySerializedAs("m_col")]
    [SerializeField]
    BoxCollider m_col;
    [FormerlySerializedAs("m_labelNum")]
    [SerializeField]
    UILabel m_labelNum;

    // ---------------------------------------------

    protected override void Reset()
    {
        base.Reset();

        // Binds the four serialized references from the hierarchy when the component is reset in
        // the editor.
        this.setHierarchy(out m_indicator);
        this.setHierarchy(out m_texture);
        this.setHierarchy(out m_col);
        this.setHierarchy(out m_labelNum);
    }

    // ---------------------------------------------

    #endregion MonoBehaviour

    // ---------------------------------------------

    #endregion public

    public void SetActive(bool enabled)
    {
        gameObject.SetActive(enabled);
    }

    public void Setup(int type, int num, int? option_id, string tagName)
    {
        string strTexPath = SysPath.GetIcon(type, option_id);
        // The texture is loaded under tagName, so its lifetime follows that resource tag.
        m_texture.mainTexture = AppResourceManager.Load<Texture>(strTexPath, tagName);
        // Concatenating with an empty string turns the count into text, e.g. 5 becomes "5".
        m_labelNum.text = num + string.Empty;
    }

    public void Setup(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemInfo, string tagName)
    {
        Setup(itemInfo.type, itemInfo.num, itemInfo.option_id, tagName);
    }

    System.Action onClick;

    public void SetDelegate(System.Action onClick)
    {
        this.onClick = onClick;
        // The listener reads the onClick field at click time, so a later SetDelegate call replaces
        // the action. A null action makes clicks do nothing.
        UIEventListener.Get(m_col.gameObject).onClick = go =>
        {
            if (this.onClick != null)
            {
                this.onClick();
            }
        };
    }
}
