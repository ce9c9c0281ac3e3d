/*
 * Holds the inspector-assigned cut-in animator object and exposes it read-only.
 */
using UnityEngine;

public class OutingCtrlCutIn : MonoBehaviour
{
    [Header("追加公演カットイン")]
    [SerializeField] private OutingMainAnimatorObject m_cutIn;
    public OutingMainAnimatorObject CutIn { get { return m_cutIn; } }
}
