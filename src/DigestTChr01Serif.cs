/*
 * Copies the "serif" entry's mArg1 from the digest scene's basic data list into five text widgets.
 * Three are NGUI labels: a main one and a dummy with its shadow. Two are TextFx labels: a main one
 * and its shadow. Every widget receives the same string, and OnAwake requires the "serif" entry to
 * exist.
 */
using System;
using UnityEngine;
using PrideRia;

public class DigestTChr01Serif : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param 
	//----------------------------------------
	public void OnAwake()
	{
        string serif = AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["serif"].mArg1;
        m_labelSerif.SetLabel(serif);
        m_labelFx.SetLabel(serif);
	}

    //! @brief : Class describing the control of the label.
    [System.Serializable]
    public class Label
    {
        [SerializeField] private UILabel m_label;
        /// <summary>
        /// The dummy label and its shadow always mirror the main label's text.
        /// </summary>
        [SerializeField] private UILabel m_labelDummy;
        [SerializeField] private UILabel m_labelDummySdw;
        public void SetLabel(string text)
        {
            m_label.text = text;
            m_labelDummy.text = text;
            m_labelDummySdw.text = text;
        }
    }

    //! @brief : Class describing the control of the label.
    [System.Serializable]
    public class LabelFx
    {
        /// <summary>
        /// TextFx label with a shadow twin; SetLabel writes the same text to both.
        /// </summary>
        [SerializeField] private TextFx.TextFxNGUI m_labelFx;
        [SerializeField] private TextFx.TextFxNGUI m_labelFxSdw;
        public void SetLabel(string text)
        {
            m_labelFx.text = text;
            m_labelFxSdw.text = text;
        }
    }
    //! @brief
    [SerializeField] private Label m_labelSerif;
    [SerializeField] private LabelFx m_labelFx;
} // DigestTChr01Serif
