/*
 * Shows one event episode row. The name string is split into a number line and a title line.
 * Colours and the new badge follow the open and read flags. A click opens the episode, offers a
 * bookmark unlock through the confirm delegate, or explains in a notice why the episode is locked.
 */
using UnityEngine;
using PrideRia;

public class StoryEvent02ItemMain : MonoBehaviour
{
	public UILabel labelStoryNum;
	public UILabel labelTitle;
	
	public GameObject	ctrlNew;
	
	public PrideRia.WidgetColorContainer baseColorContainer;
	public PrideRia.WidgetColorContainer numBaseColorContainer;
	public PrideRia.UILabelColorContainer labelStoryNumUILabelColorContainer;
	
	public void setEventItem02(AppSceneStory.EventStoryEpisodeInfo eventStoryInfo_, StorySelectMain.inDialogSimpleDelegate inDialogSimple, System.Action<int, int , int, int> inDialogStoryEventOpenConfirm)
	{
		string baseString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_StoryEvent,eventStoryInfo_.eventepisodeNameId);
		string[] _baseStringList = baseString.Split('\n');
		labelStoryNum.text = _baseStringList[0];
		labelTitle.text = _baseStringList[1];

		// flag is the colour index shared by all three containers: 0 for open, 1 for locked.
		int flag = 1;
		if(eventStoryInfo_.openFlag)
		{
			flag = 0;
			if (eventStoryInfo_.readFlag)
			{
				ctrlNew.SetActive(false);
			}
			else
			{
				ctrlNew.SetActive(true);
			}
		}
		else
		{
			flag = 1;
			ctrlNew.SetActive(false);
		}
		baseColorContainer.ApplyColorIndex = flag;
		numBaseColorContainer.ApplyColorIndex = flag;
		labelStoryNumUILabelColorContainer.ApplyColorIndex = flag;

		UIEventListener.Get(this.gameObject).onClick = (go) =>{

			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			
			if(eventStoryInfo_.openFlag)
			{
				AppScene<AppSceneStory>.Instance.NextScene(AppSceneStory.StoryType.Event,eventStoryInfo_.eventId,eventStoryInfo_.eventepisodeId, null);
			}
			else
			{
				// With these defaults, an event missing from mEventStorInfoList counts as ended
				// with no bookmark unlock. That case shows the ended message, so eventstorinfo is
				// read below only when the lookup succeeded.
				bool bookmarkOpenFlag = false;
				bool eventEndFlag = true;


				AppSceneStory.EventStorInfo eventstorinfo;
				if (AppScene<AppSceneStory>.Instance.mEventStorInfoList.TryGetValue(eventStoryInfo_.eventId, out eventstorinfo))
				{
					bookmarkOpenFlag = eventstorinfo.bookmarkOpenFlag;
					eventEndFlag = eventstorinfo.eventEndFlag;
				}
				if (bookmarkOpenFlag)
				{
					// Hands over the event, the episode, and the bookmark item id and count needed
					// to open the episode.
					inDialogStoryEventOpenConfirm(eventStoryInfo_.eventId, eventStoryInfo_.eventepisodeId ,eventStoryInfo_.bookmarkItemId, eventStoryInfo_.bookmarkConsumeNum);
				}
				else
				{
					string titleString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1276); // お知らせ

					string bodyString = null;
					if( eventEndFlag == true ){
						bodyString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 3881);
					}else{
						var eventNameId = eventstorinfo.eventNameId;
						string eventName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Event, (int)eventNameId);
						bodyString = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 3880), eventName);
					}
					inDialogSimple( titleString, bodyString);
				}
			}
		};
	}

}
