/*
 * Shows common string 2547 on a TextFx label and its shadow copy, setting both to the same text so
 * they always match when drawn together.
 */
using UnityEngine;
using TextFx;

public class DigestCSupporterName : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param 
	//----------------------------------------
	public void OnAwake()
	{
        m_label.SetLabel(SysString.GetCommon(2547));
	}

    //! @brief : Class describing the control of the label.
    [System.Serializable]
    public class Label
    {
        /// <summary>
        /// Main text-effect label; the second field is its shadow and always receives the same
        /// text.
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
} // DigestCSupporterName
