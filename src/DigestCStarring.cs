/*
 * Shows common string 2545 on a TextFx label and its shadow copy, setting both to the same text so
 * they always match.
 */
using UnityEngine;
using TextFx;

public class DigestCStarring : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param 
	//----------------------------------------
	public void OnAwake()
	{
        m_label.SetLabel(SysString.GetCommon(2545));
	}

    //! @brief : Class describing the control of the label.
    [System.Serializable]
    public class Label
    {
        /// <summary>
        /// Main text-effect label; its partner below is a shadow copy and is given identical text.
        /// </summary>
        [SerializeField] private TextFxNGUI m_labelFxName;
        [SerializeField] private TextFxNGUI m_labelFxNameSdw;
        public void SetLabel(string text)
        {
            m_labelFxName.text = text;
            m_labelFxNameSdw.text = text;
        }
    }
    //! @brief
    [SerializeField] Label m_label;
} // DigestCStarring
