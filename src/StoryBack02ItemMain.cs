using UnityEngine;
using PrideRia;

/// <summary>
/// A backstage episode row: number and title, the card it belongs to, and the New badge. A locked
/// row tells which card and intimacy open it.
/// </summary>
public class StoryBack02ItemMain : MonoBehaviour
{
	[SerializeField]
	private UILabel labelStoryNum;
	[SerializeField]
	private UILabel labelTitle;
	[SerializeField]
	private UITexture textureCard;

	[SerializeField]
	private GameObject	ctrlNew;

	[SerializeField]
	private PrideRia.WidgetColorContainer baseColorContainer;
	[SerializeField]
	private PrideRia.WidgetColorContainer numBaseColorContainer;
	[SerializeField]
	private PrideRia.UILabelColorContainer labelStoryNumUILabelColorContainer;

	/// <summary>
	/// The name string holds the number on line 0 and the title on line 1, as the event rows'.
	/// </summary>
	public void setBackItem02(AppSceneStory.BackStageEpisodeInfo backStageEpisodeInfo_, StorySelectMain.inDialogSimpleDelegate inDialogSimple)
	{
		string[] _baseStringList = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_StoryBack, backStageEpisodeInfo_.backstageEpisodeNameId).Split('\n');
		labelStoryNum.text = _baseStringList[0];
		labelTitle.text = _baseStringList[1];
		textureCard.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCardIcon(backStageEpisodeInfo_.cardId), "Story");

		// Colour index 0 marks an open story and 1 a locked one.
		int flag = backStageEpisodeInfo_.openFlag ? 0 : 1;
		ctrlNew.SetActive(backStageEpisodeInfo_.openFlag && !backStageEpisodeInfo_.readFlag);
		baseColorContainer.ApplyColorIndex = flag;
		numBaseColorContainer.ApplyColorIndex = flag;
		labelStoryNumUILabelColorContainer.ApplyColorIndex = flag;

		UIEventListener.Get(this.gameObject).onClick = (go) =>{
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

			if(backStageEpisodeInfo_.openFlag)
			{
				AppScene<AppSceneStory>.Instance.NextScene(AppSceneStory.StoryType.Back, backStageEpisodeInfo_.backstageId, backStageEpisodeInfo_.backstageEpisodeId, null);
			}
			else
			{
				// St_Dialog_Text07 takes the card's rarity, card name and the intimacy that opens
				// the episode.
				var card = SysMaster.GetCardObject(backStageEpisodeInfo_.cardId);
				string titleString = SysString.GetStory(FixedStringAppStringStory.ID.St_Dialog_Title02); // お知らせ
				string bodyString = string.Format(SysString.GetStory(FixedStringAppStringStory.ID.St_Dialog_Text07), SysString.GetRarityName(card.rarity), SysString.GetD_CardName(card.card_name_id), backStageEpisodeInfo_.openIntimacy);
				inDialogSimple(titleString, bodyString);
			}
		};
	}
}
