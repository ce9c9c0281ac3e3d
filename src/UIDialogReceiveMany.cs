/*
 * Fills the body of the multi-reward dialog: Setup shows one of two control groups, hides the
 * other, and writes the reward text into the shown group's label.
 */
using UnityEngine;

/// <summary>
/// ダイアログ_敏腕P成長計画(複数_受取時)
/// </summary>
public class UIDialogReceiveMany : MonoBehaviour
{

    #region SerializeField Field

    [SerializeField]
    private GameObject m_Ctrl01 = null;

    [SerializeField]
    private GameObject m_Ctrl02 = null;

    [SerializeField]
    private UILabel m_Label1 = null;

    [SerializeField]
    private UILabel m_Label2 = null;

    #endregion
    #region Function

    public void Setup(string rewardText, bool isSupportPointExists = false)
    {
        // false, the default, uses m_Ctrl01 and m_Label1. true uses m_Ctrl02 and m_Label2.
        if(isSupportPointExists == false){
            m_Ctrl01.gameObject.SetActive(true);
            m_Ctrl02.gameObject.SetActive(false);
            m_Label1.text = rewardText;
        }else{
            m_Ctrl01.gameObject.SetActive(false);
            m_Ctrl02.gameObject.SetActive(true);
            m_Label2.text = rewardText;
        }     
    }

    #endregion
}
