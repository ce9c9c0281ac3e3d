/*
 * Staff roll without animations: passes its serialized scroll and last data to StaffRollMain
 * through the Data and Last overrides.
 */
using UnityEngine;

/// <summary>
/// アニメーションを使用しないスタッフロールの挙動
/// </summary>
public class StaffRollSimpleMain : StaffRollMain
{
    [SerializeField]
    private ScrollData m_data;

    [SerializeField]
    private LastData m_last;

    protected override ScrollData Data { get { return m_data; } set { } }

    protected override LastData Last { get { return m_last; } set { } }
}
