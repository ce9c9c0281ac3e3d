/*
 * Shows two skill entries, a main one and a sub one, each with a label, a texture and a point
 * number built from one sprite per digit. SetMain and SetSub fill in the label and the image.
 * SetNumPtMain and SetNumPtSub pass a point value to setPointSprite. That method turns on the
 * needed digit slots and commas of that entry's NumPt, then asks its table to lay them out again.
 */
using System;
using UnityEngine;

public class EtudeAdlibSkill : MonoBehaviour
{
    /// <summary>
    /// One skill entry wired in the Inspector. m_numPt is public so the outer class can hand it to
    /// setPointSprite.
    /// </summary>
    [Serializable]
    public class AdlibSkill
    {
        [SerializeField]
        private UILabel m_labelSkill = null;
        [SerializeField]
        private UITexture m_texture = null;
        [SerializeField]
        public NumPt m_numPt = null;

        public void SetLabelSkill(string label)
        {
            m_labelSkill.text = label;
        }

        public void SetTexture(Texture texture)
        {
            m_texture.mainTexture = texture;
        }
    }

    /// <summary>
    /// Slots for a number. m_numList holds one sprite per digit position, with index 0 taking the
    /// last digit. m_commaList holds the separators, which setPointSprite turns on from index 0
    /// upward.
    /// </summary>
    [Serializable]
    public class NumPt
    {
        [SerializeField]
        public UITable m_table = null;
        [SerializeField]
        public UISprite[] m_numList = null;
        [SerializeField]
        public UISprite[] m_commaList = null;

        public void SetActiveComma(int index_, bool enable)
        {
            m_commaList[index_].gameObject.SetActive(enable);
        }

        public void SetActiveNum(int index_, bool enable)
        {
            m_numList[index_].gameObject.SetActive(enable);
        }

        public void SetSpriteName(int index_, string spriteName_)
        {
            m_numList[index_].spriteName = spriteName_;
        }

        public void Reposition()
        {
            m_table.Reposition();
        }

        public void SetActive(bool enable)
        {
            m_table.gameObject.SetActive(enable);
        }
    }

    [SerializeField]
    private AdlibSkill m_labelSkillMain = null;
    [SerializeField]
    private AdlibSkill m_labelSkillSub = null;

    public void SetMain(string label, Texture texture)
    {
        m_labelSkillMain.SetLabelSkill(label);
        m_labelSkillMain.SetTexture(texture);
    }

    public void SetSub(string label, Texture texture)
    {
        m_labelSkillSub.SetLabelSkill(label);
        m_labelSkillSub.SetTexture(texture);
    }

    public void SetNumPtMain(long point)
    {
        setPointSprite(m_labelSkillMain.m_numPt, point);
    }

    public void SetNumPtSub(long point)
    {
        setPointSprite(m_labelSkillSub.m_numPt, point);
    }

    private void setPointSprite(NumPt numPoint, long point)
    {
        // The decimal text of the point. Each character picks a sprite named "Adlib_" plus that
        // character.
        char[] numArray = point.ToString().ToCharArray();
        int numPointLength = numArray.Length;
        int commaActiveCount = 0;
        int commaLength = numPoint.m_commaList.Length;
        // One comma is added per full group of three beyond the first: 4 to 6 characters give 1, 7
        // to 9 give 2, and 10 or more give 3. So 1234567 turns on commas 0 and 1, and any extra
        // comma sprites are hidden.
        if (numPointLength >= 4)
        {
            commaActiveCount++;
        }
        if (numPointLength >= 7)
        {
            commaActiveCount++;
        }
        if (numPointLength >= 10)
        {
            commaActiveCount++;
        }

        //カンマ表示
        for (int i = 0; i < commaLength; i++)
        {
            if (i < commaActiveCount)
            {
                numPoint.SetActiveComma(i, true);
            }
            else
            {
                numPoint.SetActiveComma(i, false);
            }
        }

        //数字表示操作
        int targetCount = 0;
        // Digits are placed from the highest slot index down, while targetCount walks the text
        // from its first character. For 12345, slot 4 gets '1' and slot 0 gets '5', and slots at
        // or above the text length are hidden. The whole number appears only when there are at
        // least as many slots as characters.
        int numCount = numPoint.m_numList.Length - 1;
        for (int i = numCount; 0 <= i; --i)
        {
            if (i < numPointLength)
            {
                numPoint.SetActiveNum(i, true);
                numPoint.SetSpriteName(i, "Adlib_" + numArray[targetCount]);
                ++targetCount;
            }
            else
            {
                numPoint.SetActiveNum(i, false);
            }
        }

        //再配置
        numPoint.Reposition();
    }
}
