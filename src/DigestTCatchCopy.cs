/*
 * Copies the "catchCopy" entry's mArg1 from the digest scene's basic data list into two label
 * groups. Each group is a label plus its shadow, so four NGUI labels end up with the same text.
 */
using System;
using UnityEngine;
using PrideRia;
using TextFx;

public class DigestTCatchCopy : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param 
	//----------------------------------------
	public void OnAwake()
	{
        // Requires a "catchCopy" entry in the scene's basic data list before OnAwake runs.
        string catchCopy = AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["catchCopy"].mArg1;
        m_labelFxCatchCopy.SetLabel(catchCopy);
        m_labelCatchCopy.SetLabel(catchCopy);
	}

    //! @brief : Class describing the control of the label.
    [System.Serializable]
    public class Label
    {
        [SerializeField] private UILabel m_label;
        [SerializeField] private UILabel m_labelSdw;
        public void SetLabel(string text)
        {
            m_label.text = text;
            m_labelSdw.text = text;
        }
    }
    //! @brief
    [SerializeField] private Label m_labelFxCatchCopy;
    [SerializeField] private Label m_labelCatchCopy;
} // DigestTCatchCopy
