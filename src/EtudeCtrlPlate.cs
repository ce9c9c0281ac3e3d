/*
 * A name plate that shows a given name and plays its In, On and Out states. OnInit sets the label
 * text before the plate animates in, and Out hides the plate object once its animation ends.
 * EtudeMain keeps two of these, one for each name passed in InnerEtudeMain.
 */
using UnityEngine;

/// <summary>
/// ネームプレートマーク操作
/// </summary>
public class EtudeCtrlPlate : MonoBehaviour
{
    [SerializeField]
    private EtudeAnimatorHelper m_animatorHelper = null;

    [SerializeField]
    private EtudePlate m_plate = null;


    //初期化
    public void OnInit(string plateName_)
    {
        m_plate.SetLabel(plateName_);
    }

    //In
    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.In(finishDel, updateDel);
    }

    //On
    public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.On(finishDel, updateDel);
    }

    //Out
    public void Out()
    {
        m_animatorHelper.Out();
    }
}
