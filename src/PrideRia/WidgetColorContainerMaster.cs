using UnityEngine;

namespace PrideRia
{
    /// <summary>
    /// Sets the color of every UIWidget in this object and all descendants from a table,
    /// re-applying whenever ApplyColorIndex changes.
    /// </summary>
    public class WidgetColorContainerMaster : MonoBehaviour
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
            // An out-of-range index leaves the colors unchanged.
            if (ApplyColorIndex < 0 || ApplyColorIndex >= WidgetColor.Length) { return; }

            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                widget.color = WidgetColor[ApplyColorIndex];
            }
        }
    }
}
