/*
 * Builds one event-story banner. It stores the event story id, shows the panel texture and shows a
 * badge counting opened but unread episodes. On click it blocks UI input while the setEvent02_
 * coroutine runs, and that coroutine's completion callback lifts the block.
 */
using UnityEngine;

public class StoryEvent01ItemMain : MonoBehaviour
{
	[SerializeField]
	private UITexture m_texture;
	
	[SerializeField]
	private CommonLabelObject m_popNum;
	
	
	private int m_eventStory_id;
	
	public void SetEventItem01( StorySelectMain.SetEvent02Delegate setEvent02_, int eventstory_id){
		m_eventStory_id = eventstory_id;
		
		m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyPanelEventTexture(m_eventStory_id);
		
		RefreshPop();
		
		AppClickSoundEventClick.Get( this.gameObject ).onClick += (go) => 
		{//>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
			AppUICollider.On();
			
			this.StartCoroutine( setEvent02_( m_eventStory_id, () => AppUICollider.Off() ) );
		};//<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<
	}
	
	/// <summary>
	/// Public so the badge can be recounted after read state changes. With an empty episode list
	/// the label is left as it was and the badge is hidden.
	/// </summary>
	public void RefreshPop(){
	
		var dic = AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo;
		var list = dic[m_eventStory_id];
		int newNum = 0;
		
		int count = list.Count;
		if (count > 0)
		{
			for (int i = 0; i < count; i++)
			{
				AppSceneStory.EventStoryEpisodeInfo val = list[i];
				
				if(val.openFlag && !val.readFlag){
					newNum ++;
				}
			}
			
			m_popNum.SetLabel(newNum);
		}
		
		m_popNum.SetActive(newNum > 0);
	}
	
}
