using UnityEngine;
using PrideRia;

/// <summary>
/// A side-story episode row: number and title. Side stories are read from their solo lesson, so a
/// locked row only says so.
/// </summary>
public class StoryMini02ItemMain : MonoBehaviour
{
	[SerializeField]
	private UILabel labelStoryNum;
	[SerializeField]
	private UILabel labelTitle;

	[SerializeField]
	private PrideRia.WidgetColorContainer baseColorContainer;
	[SerializeField]
	private PrideRia.WidgetColorContainer numBaseColorContainer;
	[SerializeField]
	private PrideRia.UILabelColorContainer labelStoryNumUILabelColorContainer;

	/// <summary>
	/// The name string holds the number on line 0 and the title on line 1, as the event rows'.
	/// </summary>
	public void SetMiniItem02(AppSceneStory.LessonEpisodeInfo lessonEpisodeInfo_, StorySelectMain.inDialogSimpleDelegate inDialogSimple)
	{
		string[] _baseStringList = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_StoryMini, lessonEpisodeInfo_.lessonEpisodeNameId).Split('\n');
		labelStoryNum.text = _baseStringList[0];
		labelTitle.text = _baseStringList[1];

		int flag = lessonEpisodeInfo_.openFlag ? 0 : 1;
		baseColorContainer.ApplyColorIndex = flag;
		numBaseColorContainer.ApplyColorIndex = flag;
		labelStoryNumUILabelColorContainer.ApplyColorIndex = flag;

		UIEventListener.Get(this.gameObject).onClick = (go) =>{
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

			if(lessonEpisodeInfo_.openFlag)
			{
				AppScene<AppSceneStory>.Instance.NextScene(AppSceneStory.StoryType.Mini, lessonEpisodeInfo_.lessonId, lessonEpisodeInfo_.lessonEpisodeId, lessonEpisodeInfo_.programId);
			}
			else
			{
				inDialogSimple(SysString.GetStory(FixedStringAppStringStory.ID.St_Dialog_Title02), SysString.GetStory(FixedStringAppStringStory.ID.St_Dialog_Text08));
			}
		};
	}
}
