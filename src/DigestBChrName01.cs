/*
 * Shows the first character's name by writing the same string to a main label and its shadow
 * label, both set in the inspector; DigestMain calls OnAwake once, right after it spawns the
 * prefab.
 */
using UnityEngine;
using System;

public class DigestBChrName01 : MonoBehaviour {



    [Serializable]
    public class LabelFx
    {
        [SerializeField]
        private TextFx.TextFxNGUI m_labelFx;
        [SerializeField]
        private TextFx.TextFxNGUI m_labelFxSdw;
        public void SetLabel(String text)
        {
            m_labelFx.text = text;
            m_labelFxSdw.text = text;
        }
    }


    [SerializeField]
    private LabelFx m_labelFx;

    public void OnAwake(string str)
    {
        m_labelFx.SetLabel(str);
    }



}
