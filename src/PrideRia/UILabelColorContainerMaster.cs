/*
 * Paints every UILabel on this object and all its descendants with one colour set, chosen by
 * ApplyColorIndex, at start and again whenever that index changes at run time.
 */
using UnityEngine;

namespace PrideRia
{
    public class UILabelColorContainerMaster : MonoBehaviour
    {
        public UILabelColorContainer.UILabelColors[] UILabelColor;
        public int ApplyColorIndex = 0;
        int m_applyColorIndexPrev = 0;

        void Start()
        {
            ApplyColor();
            m_applyColorIndexPrev = ApplyColorIndex;
        }

        void Update()
        {
            // An out-of-range index leaves the labels unchanged, yet it is still recorded as
            // applied, so nothing happens until the index changes again.
            if (m_applyColorIndexPrev != ApplyColorIndex)
            {
                ApplyColor();
                m_applyColorIndexPrev = ApplyColorIndex;
            }
        }

        public void ApplyColor()
        {
            if (ApplyColorIndex < 0 || ApplyColorIndex >= UILabelColor.Length) { return; }

            ChildApply(this.gameObject);
        }
        void ChildApply(GameObject childObj)
        {
            for (int i = 0; i < childObj.transform.childCount; i++)
            {
                ChildApply(childObj.transform.GetChild(i).gameObject);
            }

            UILabel uiLabel = childObj.GetComponent<UILabel>();
            if (uiLabel != null)
            {
                // Each colour set needs at least four entries: 0 is the gradient top, 1 the
                // gradient bottom, 2 the effect colour and 3 the main colour.
                uiLabel.gradientTop = UILabelColor[ApplyColorIndex].Colors[0];
                uiLabel.gradientBottom = UILabelColor[ApplyColorIndex].Colors[1];
                uiLabel.effectColor = UILabelColor[ApplyColorIndex].Colors[2];
                uiLabel.color = UILabelColor[ApplyColorIndex].Colors[3];
            }
        }
    }
}
