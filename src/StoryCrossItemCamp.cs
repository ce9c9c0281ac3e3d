/*
 * Fills one single-card story entry. The title comes from the entry's name id, and the name and
 * icon come from its first card through master data. The read button is shown only for a locked
 * entry that offers a sample, and the caller's sampleAction wires its click.
 */
using UnityEngine;
using static StoryData;
using System;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using PrideRia;

public class StoryCrossItemCamp : MonoBehaviour
{
	[SerializeField]
	private UILabel	m_labelName;

	[SerializeField]
	private UILabel	m_labelTitle;

	[SerializeField]
	private UITexture	m_textureChr01;

	[SerializeField]
	private BoxCollider	m_btnRead;

	public void SetCampItem02( OtherStories otherStories_, StorySelectMain.inDialogSimpleDelegate inDialogSimple, System.Action<BoxCollider> sampleAction){
		MCardObject tmpCardobj01 = SysMaster.GetCardObject( otherStories_.cardId1);
		MCharaObject tmpCharaobj01 = SysMaster.GetCharaObject( tmpCardobj01.chara_id);
		m_labelTitle.text = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.D_StoryCross, otherStories_.nameId );
		m_labelName.text = SysString.GetD_FirstName( tmpCharaobj01.chara_first_name_id);
		m_textureChr01.mainTexture = AppResourceManager.Load<Texture>( SysPath.GetCardIcon( otherStories_.cardId1), "Story");

		if( otherStories_.openFlag){
			m_btnRead.gameObject.SetActive( false);
		}else{
			if( otherStories_.sampleFlag){
				m_btnRead.gameObject.SetActive( true);
				// sampleAction receives the collider only after it has been activated, so the
				// caller wires a visible button.
				sampleAction( m_btnRead);
			}else{
				m_btnRead.gameObject.SetActive( false);
			}
		}
	}
}
