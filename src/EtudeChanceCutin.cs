/*
 * Drives a cut-in through its EtudeAnimatorHelper. In and Out play "Cutin_In" and "Cutin_Out",
 * while On uses the helper's plain "On" state, and none of these hides the object afterwards.
 */
using UnityEngine;

public class EtudeChanceCutin : MonoBehaviour
{
    [SerializeField]
    EtudeAnimatorHelper m_animatorHelper = null;

    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.Play("Cutin_In", finishDel, updateDel);
    }

    public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.On(finishDel, updateDel);
    }

    public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.Play("Cutin_Out", finishDel, updateDel);
    }
}
