/*
 * Adds a small and a large state to the item. Small shows the small collider's object and shrinks
 * the large collider to the small size. Large shows the large object and restores the large
 * collider size saved in Init. Every method returns early when any of the three references is
 * unassigned.
 */
using UnityEngine;

public class UIScrollViewScalingItem : UIScrollViewItem {

    [SerializeField] BoxCollider m_colSmall;
    [SerializeField] BoxCollider m_colLarge;
    [SerializeField] GameObject m_goLarge;

    /// <summary>
    /// Set once in Init before ChangeSmall overwrites the collider size, so ChangeLarge relies on
    /// Init having run first.
    /// </summary>
    Vector3 m_tempColSize;

    public bool IsLarge {
        // Read from the small collider's object being inactive, which ChangeLarge sets and
        // ChangeSmall clears.
        get { return !m_colSmall.gameObject.activeSelf; }
    }

    bool isActItem2
    {
        get
        {
            return (m_colSmall == null || m_colLarge == null || m_goLarge == null);
        }
    }

    public override void Init()
    {
        if (isActItem2)
        {
            return;
        }

        m_tempColSize = m_colLarge.size;
        ChangeSmall();
    }


	public void ChangeSmall()
    {
        if (isActItem2)
        {
            return;
        }

        m_goLarge.SetActive(false);
        m_colSmall.gameObject.SetActive(true);
        m_colLarge.size = m_colSmall.size;
        m_goLarge.transform.localScale = Vector3.zero;
    }

    public void ChangeLarge()
    {
        if (isActItem2)
        {
            return;
        }

        m_goLarge.SetActive(true);
        m_colSmall.gameObject.SetActive(false);
        m_colLarge.size = m_tempColSize;
        m_goLarge.transform.localScale = Vector3.one;
    }

    public void SetScale(float scale)
    {
        if (isActItem2)
        {
            return;
        }

        // Scales only x and y; the two-argument Vector3 constructor sets z to zero.
        m_goLarge.transform.localScale = new Vector3(scale, scale);
    }
}
