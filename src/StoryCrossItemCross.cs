/*
 * Fills one two-card crossover entry. Each card resolves through master data to its character, and
 * the name label joins both first names through one story format string. Both card icons load
 * under the "Story" resource group, and a mark colour shows whether the entry is open.
 */
using UnityEngine;
using static StoryData;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using PrideRia;

public class StoryCrossItemCross : MonoBehaviour
{
	[SerializeField]
	private UILabel	m_labelName;

	[SerializeField]
	private UILabel	m_labelTitle;

	[SerializeField]
	private UITexture	m_textureChr01;

	[SerializeField]
	private UITexture	m_textureChr02;

	[SerializeField]
	private PrideRia.WidgetColorContainer	m_markColorContainer;

	public void SetCrossItem02( OtherStories otherStories_, StorySelectMain.inDialogSimpleDelegate inDialogSimple){
		MCardObject tmpCardobj01 = SysMaster.GetCardObject( otherStories_.cardId1);
		// cardId2 is cast to int here and for the second icon, while cardId1 is passed as is.
		MCardObject tmpCardobj02 = SysMaster.GetCardObject( (int)otherStories_.cardId2);
		MCharaObject tmpCharaobj01 = SysMaster.GetCharaObject( tmpCardobj01.chara_id);
		MCharaObject tmpCharaobj02 = SysMaster.GetCharaObject( tmpCardobj02.chara_id);
		m_labelTitle.text = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.D_StoryCross, otherStories_.nameId );
		m_labelName.text = string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 2414), SysString.GetD_FirstName( tmpCharaobj01.chara_first_name_id), SysString.GetD_FirstName( tmpCharaobj02.chara_first_name_id));
		m_textureChr01.mainTexture = AppResourceManager.Load<Texture>( SysPath.GetCardIcon( otherStories_.cardId1), "Story");
		m_textureChr02.mainTexture = AppResourceManager.Load<Texture>( SysPath.GetCardIcon( (int)otherStories_.cardId2), "Story");

		// Index 0 marks an open entry and 1 a locked one, the same convention setBase in
		// StoryCrossItemMain uses for the base colour.
		if( otherStories_.openFlag){
			m_markColorContainer.ApplyColorIndex = 0;
		}else{
			m_markColorContainer.ApplyColorIndex = 1;
		}
	}
}
