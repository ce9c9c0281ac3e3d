using UnityEngine;
using PrideRia;

public class StoryMain02ItemMain : MonoBehaviour
{
	[SerializeField]
	private UILabel labelStoryNum;
	[SerializeField]
	private UILabel labelTitle;
	
	[SerializeField]
	private GameObject	ctrlNew;
	[SerializeField]
	private GameObject	ctrlPop;
	
	[SerializeField]
	private PrideRia.WidgetColorContainer baseColorContainer;
	[SerializeField]
	private PrideRia.WidgetColorContainer numBaseColorContainer;
	[SerializeField]
	private PrideRia.UILabelColorContainer labelStoryNumUILabelColorContainer;

	public void setMainItem02(AppSceneStory.MainStoryInfo mainStoryInfo_, StorySelectMain.inDialogSimpleDelegate inDialogSimple, StoryCtrlMain02.inDialogExpDelegate inDialogExp)
	{
		string baseString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_StoryMain,mainStoryInfo_.episodeNameId);
		string[] _baseStringList = baseString.Split('\n');
		labelStoryNum.text = _baseStringList[1];
		labelTitle.text = _baseStringList[2];
		
		// flag is the colour index shared by the three containers: 0 for open, 1 for locked.
		int flag = 1;
		if(mainStoryInfo_.openFlag)
		{
			flag = 0;
			if (mainStoryInfo_.readFlag)
			{
				ctrlNew.SetActive(false);
			}
			else
			{
				ctrlNew.SetActive(true);
			}
			ctrlPop.SetActive(false);
		}
		else
		{
			flag = 1;
			ctrlNew.SetActive(false);
			ctrlPop.SetActive(true);
		}
		baseColorContainer.ApplyColorIndex = flag;
		numBaseColorContainer.ApplyColorIndex = flag;
		labelStoryNumUILabelColorContainer.ApplyColorIndex = flag;

		UIEventListener.Get(this.gameObject).onClick = (go) =>{
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			
			if(mainStoryInfo_.openFlag)
			{
				// The story tutorial's outAction runs before the scene change.
				AppScene<AppSceneStory>.Instance.storyTutorialInfo.outAction();

				AppScene<AppSceneStory>.Instance.NextScene(AppSceneStory.StoryType.Main,mainStoryInfo_.actId,mainStoryInfo_.episodeId, null);
			}
			else
			{
				// 章開放ランク条件を満たしていない
				if( mainStoryInfo_.sectionId >= 2 ){
					// From section 2 on, the notice names the episode-number line and the required
					// storyOpenExp. inDialogExp also receives the current storyExp alongside the
					// required value.
					string titleString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1276); // お知らせ
					string tmpStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 8705);
					string bodyString = string.Format( tmpStr, _baseStringList[1], mainStoryInfo_.storyOpenExp);
					inDialogExp( titleString, bodyString, mainStoryInfo_.storyExp, mainStoryInfo_.storyOpenExp);
				}else{
					string titleString = SysString.GetStory( FixedStringAppStringStory.ID.St_Dialog_Title02); // お知らせ
					string bodyString = SysString.GetStory( FixedStringAppStringStory.ID.St_Dialog_Text01);
					long openRank;
					// In section 1, the first m_story_open row with this actId overrides
					// storyOpenRank; otherwise the episode's own rank is shown.
					openRank = mainStoryInfo_.storyOpenRank;
					if( SysMaster.Instance.m_story_open != null && SysMaster.Instance.m_story_open.Length > 0 ){
						for( int i = 0, max = SysMaster.Instance.m_story_open.Length; i < max; i++ ){
							var item = SysMaster.Instance.m_story_open[i];
							if( item.act_id == mainStoryInfo_.actId ){
								openRank = item.story_open_rank;
								break;
							}
						}
					}
					bodyString = string.Format( bodyString, openRank);

					inDialogSimple( titleString, bodyString);
				}
			}
		};
	}
}
