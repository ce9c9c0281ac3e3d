/*
 * Shows the user's paid, free and total diamond counts. Refresh reads the current status on each
 * call, so it must be called again after the balance changes.
 */
using UnityEngine;

public class UIDialogConfirmJewelMain : MonoBehaviour
{
    [SerializeField]
    private UILabel m_labelTotalNum;
    [SerializeField]
    private UILabel m_labelPayNum;
    [SerializeField]
    private UILabel m_labelFreeNum;
    [SerializeField]
    private GameObject m_cautionPay;

    private void Awake()
    {
        m_cautionPay.SetActive(true);
    }

    /// <summary>
    /// リフレッシュ
    /// </summary>
    public void Refresh()
    {
        var pay = SysUser.Instance.u_status.diamond_purchase;
        var free = SysUser.Instance.u_status.diamond_free;
        // The total is the sum of the two values, for example 30 paid and 20 free shows 50.
        m_labelTotalNum.text = Sys.GetFixedString(m_labelTotalNum, pay + free);
        m_labelPayNum.text = Sys.GetFixedString(m_labelPayNum, pay);
        m_labelFreeNum.text = Sys.GetFixedString(m_labelFreeNum, free);
    }
}
