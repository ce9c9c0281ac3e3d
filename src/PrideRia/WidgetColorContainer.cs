/*
 * Sets the colour of the UIWidget on this object to the WidgetColor entry at ApplyColorIndex, at
 * start and whenever the index changes; an index outside the array is ignored.
 */
using UnityEngine;

namespace PrideRia
{
    public class WidgetColorContainer : MonoBehaviour
    {
        public Color[] WidgetColor;
        public int ApplyColorIndex = 0;
        int m_applyColorIndexPrev = 0;

        void Start()
        {
            ApplyColor();
            m_applyColorIndexPrev = ApplyColorIndex;
        }

        void Update()
        {
            if (m_applyColorIndexPrev != ApplyColorIndex)
            {
                ApplyColor();
                m_applyColorIndexPrev = ApplyColorIndex;
            }
        }

        public void ApplyColor()
        {
            if (ApplyColorIndex < 0 || ApplyColorIndex >= WidgetColor.Length) { return; }

            this.gameObject.GetComponent<UIWidget>().color = WidgetColor[ApplyColorIndex];
        }
    }
}
