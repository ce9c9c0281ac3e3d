/*
 * Fills the friend panel's name label and its shadow label with the same common string, id 2546,
 * fetched through SysString.GetCommon whenever OnAwake is called; DigestMain calls it once after
 * spawning.
 */
using UnityEngine;
using System;

public class DigestBFriend : MonoBehaviour {

    [Serializable]
    public class Label
    {
        [SerializeField]
        private TextFx.TextFxNGUI m_labelFxName;
        [SerializeField]
        private TextFx.TextFxNGUI m_labelFxNameSdw;
        public void SetLabel(String text)
        {
            m_labelFxName.text = text;
            m_labelFxNameSdw.text = text;
        }
    }

    [SerializeField]
    private Label m_label;


    public void OnAwake()
    {
        m_label.SetLabel(SysString.GetCommon(2546));
    }

}
