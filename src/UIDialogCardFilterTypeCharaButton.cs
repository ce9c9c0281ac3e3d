/*
 * Character filter button holding a character ID, an All flag and a team. The team row uses
 * TeamType and IsAll, and child panels supply CharaID.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterTypeCharaButton : CommonSortButton
{
    [FormerlySerializedAs("m_chara_id")]
    [SerializeField]
    private int m_chara_id;

    [FormerlySerializedAs("m_isAll")]
    [SerializeField]
    private bool m_isAll;

    [FormerlySerializedAs("m_teamType")]
    [SerializeField]
    private Sys.TeamType m_teamType;

    protected override void Reset()
    {
        base.Reset();

        setHierarchy( out m_label, "LabelS_Btn", true );
    }

    public int CharaID { get { return m_chara_id; } }
    public bool IsAll { get { return m_isAll; } }
    public Sys.TeamType TeamType { get { return m_teamType; } }

    /// <summary>
    /// Replaces the serialized ID and shows that character's first name from SysString on the
    /// label.
    /// </summary>
    public void Setup( int chara_id )
    {
        m_chara_id = chara_id;

        m_label.text = SysString.GetCharaFirstName( chara_id );
    }
}
