/*
 * Fills a character name, cast title and cast description, each drawn twice as a label plus a
 * shadow label. The name is shown as passed in. The title and description are parsed string ids
 * looked up in fixed strings: the title takes the second line of its entry, the description the
 * first. A non-numeric id throws, and so does a title entry with fewer than two lines.
 */
using System;
using UnityEngine;
using PrideRia;
using TextFx;

public class DigestChrName : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param 
	//----------------------------------------
	public void OnAwake(string chrName_, string castStringId_, string castDescriptionStringId_)
	{
        m_labelName.SetLabel(chrName_);
        m_labelCast.SetLabel(getCastTitle(castStringId_));
        m_labelCastDescription.SetLabel(getCastText(castDescriptionStringId_));
	}

    /// <summary>
    /// Splits on newlines and returns index 1, so the entry must have at least two lines; for
    /// "A\nB" the result is "B".
    /// </summary>
    private string getCastTitle(string stringId_)
    {
        string cast = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_CastTitle, int.Parse(stringId_));
        string[] splitCast = cast.Split(new char[] { '\n' });
        return splitCast[1];
    }

    /// <summary>
    /// Returns the first line only; a single-line entry is returned whole.
    /// </summary>
    private string getCastText(string stringId_)
    {
        string cast = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_CastText, int.Parse(stringId_));
        string[] splitCast = cast.Split(new char[] { '\n' });
        return splitCast[0];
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
    [SerializeField] private Label m_labelName;
    [SerializeField] private Label m_labelCast;
    [SerializeField] private Label m_labelCastDescription;
} // DigestChrName
