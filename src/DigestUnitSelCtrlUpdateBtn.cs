/// <summary>
/// 更新ボタン.
/// </summary>
public class DigestUnitSelCtrlUpdateBtn : CommonAnimatorObject
{
    [UnityEngine.SerializeField]
    CommonButton m_btnUpdate;

    protected override void Reset()
    {
        base.Reset();

        // Unity calls Reset in the editor, and setHierarchy fills m_btnUpdate from the hierarchy.
        setHierarchy( out m_btnUpdate);
    }

    public void OnAwake(System.Action onClick)
    {
        m_btnUpdate.SetTimer( 5f);
        // The button state is ignored, and a null onClick makes a press do nothing.
        m_btnUpdate.SetDelegate( (CommonButton.State state) =>
        {
            if ( onClick != null)
            {
                onClick();

            }
        });
    }
}
