/*
 * Fills a cast title and a cast description, each drawn twice as a label plus a shadow label. Each
 * string id is parsed to an integer and looked up in its fixed-string category. The title uses the
 * second line of its entry and the description the first. A non-numeric id throws, and so does a
 * title entry with no second line.
 */
using UnityEngine;
using PrideRia;
using TextFx;

public class DigestChr01Cast : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param 
	//----------------------------------------
	public void OnAwake(string castStringId_, string castDescriptionStringId_)
	{
        m_labelCast.SetLabel(getCastTitle(castStringId_));
        m_labelCastDescription.SetLabel(getCastText(castDescriptionStringId_));
	}

    /// <summary>
    /// Splits the cast-title entry on newlines and returns index 1; for "A\nB" that is "B".
    /// </summary>
    private string getCastTitle(string stringId_)
    {
        string cast = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_CastTitle, int.Parse(stringId_));
        string[] splitCast = cast.Split(new char[] { '\n' });
        return splitCast[1];
    }

    /// <summary>
    /// Returns only the first line of the cast-text entry; a text with no newline comes back whole.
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
    [SerializeField] private Label m_labelCast;
    [SerializeField] private Label m_labelCastDescription;
} // DigestChr01Cast
