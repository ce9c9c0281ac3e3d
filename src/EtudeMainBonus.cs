/*
 * A bonus panel that EtudeMain creates per threshold or at full score. In plays its "InOut" state.
 */
using UnityEngine;

/// <summary>
/// アニメーションのイベントから取得する為に生成したクラス
/// </summary>
public class EtudeMainBonus : MonoBehaviour
{

    [SerializeField]
    private EtudeAnimatorHelper m_animatorHelper = null;

    public void In()
    {
        m_animatorHelper.Play("InOut");
    }
}
