/*
 * Builds one main-story act panel. It shows the act texture, colours the panel by whether the act
 * id is in the user's opened act list, and counts opened but unread episodes for the badge.
 * Clicking an opened act blocks UI input and runs the setMain02_ coroutine. Clicking a locked act
 * shows a notice: for section 2 and later it names the previous act, and for the first section it
 * gives the required rank, preferring the master open-rank table over the episode's own value.
 */
using UnityEngine;
using PrideRia;

public class StoryMain01ItemMain : MonoBehaviour
{
	[SerializeField]
	private UITexture m_texture;
	
	[SerializeField]
	private PrideRia.WidgetColorContainer m_colorContainer;
	
	[SerializeField]
	private CommonLabelObject m_popNum;


	public void SetMainItem01( StorySelectMain.SetMain02Delegate setMain02_, int act_id, StorySelectMain.inDialogSimpleDelegate inDialogSimple ){
		
		bool m_actOpenFlag = false;
		m_texture.mainTexture = AppScene<AppSceneStory>.Instance.storyUtil.storyPanelTexture(act_id);
		
		System.Collections.Generic.List<AppSceneStory.MainStoryInfo> listMainStoryInfo;
		// An act with no episode list keeps its texture but gets no colour, badge or click
		// handler.
		if (!AppScene<AppSceneStory>.Instance.mMainStoryInfo.TryGetValue(act_id, out listMainStoryInfo))
		{
			return;
		}
		if (AppScene<AppSceneStory>.Instance.UserMainStoryActIdList != null && AppScene<AppSceneStory>.Instance.UserMainStoryActIdList.Contains(act_id))
		{
			m_actOpenFlag = true;
		}
		
		if(m_actOpenFlag)
		{
			m_colorContainer.ApplyColorIndex = 0;
		}
		else
		{
			m_colorContainer.ApplyColorIndex = 1;
		}

		var dic = AppScene<AppSceneStory>.Instance.mMainStoryInfo;
		var list = dic[act_id];
		int newNum = 0;
		
		int count = list.Count;
		if (count > 0)
		{
			for (int i = 0; i < count; i++)
			{
				AppSceneStory.MainStoryInfo val = list[i];
				
				if(val.openFlag && !val.readFlag){
					newNum ++;
				}
			}
			
			m_popNum.SetLabel(newNum);
		}
		
		m_popNum.SetActive(newNum > 0);
		
	//-----　リアクション開始　-----
		AppClickSoundEventClick.Get( this.gameObject ).onClick += (go) => 
		{//>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
			if( m_actOpenFlag ){
				AppUICollider.On();
				this.StartCoroutine( setMain02_( act_id, () => AppUICollider.Off() ) );
			}else{
				// 第一部は第二部が開いているか
				int sectionId = 1;
				// The section id is found by matching actId across mStoryActIdList. An act not
				// found there stays in section 1 and gets the rank message.
				var actid_list = new System.Collections.Generic.List<int>(AppScene<AppSceneStory>.Instance.mStoryActIdList.Keys);
				for (int i = 0, max = actid_list.Count; i < max; i++)
				{
					var key = actid_list[i];
					if (AppScene<AppSceneStory>.Instance.mStoryActIdList[key].actId == act_id)
					{
						sectionId = AppScene<AppSceneStory>.Instance.mStoryActIdList[key].sectionid;
						break;
					}
				}

				if( sectionId >= 2){
					string previousSectionName = string.Empty;
					actid_list = new System.Collections.Generic.List<int>(AppScene<AppSceneStory>.Instance.mMainStoryInfo.Keys);
					// Starting at 1 keeps i-1 in range. The previous act is the key just before
					// this one in the enumeration order of mMainStoryInfo.Keys. If this act is the
					// first key, previousSectionName stays empty.
					for (int i = 1, max = actid_list.Count; i < max; i++)
					{
						var key = actid_list[i];
						if (key == act_id)
						{
							int previousActid = actid_list[i-1];
							AppSceneStory.MainStoryInfo previousSectionMainInfo = AppScene<AppSceneStory>.Instance.mMainStoryInfo[previousActid][0];
							string tmpBaseString = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_StoryMain, previousSectionMainInfo.episodeNameId);
							string[] _tmpBaseStringList = tmpBaseString.Split('\n');
							previousSectionName = _tmpBaseStringList[0];
							break;
						}
					}

					string titleString = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 1276); // お知らせ
					string bodyString = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Story, 9223);
					bodyString = string.Format( bodyString, previousSectionName);

					inDialogSimple( titleString, bodyString);
				}else{
					string titleString = SysString.GetStory( FixedStringAppStringStory.ID.St_Dialog_Title02); // お知らせ
					string bodyString = SysString.GetStory( FixedStringAppStringStory.ID.St_Dialog_Text01);
					// The first m_story_open row whose act_id matches overrides storyOpenRank.
					// With no table or no match, the episode's value is shown.
					long openRank = AppScene<AppSceneStory>.Instance.mMainStoryInfo[act_id][0].storyOpenRank;
					if( SysMaster.Instance.m_story_open != null && SysMaster.Instance.m_story_open.Length > 0 ){
						for( int i = 0, max = SysMaster.Instance.m_story_open.Length; i < max; i++ ){
							var item = SysMaster.Instance.m_story_open[i];
							if( item.act_id == act_id ){
								openRank = item.story_open_rank;
								break;
							}
						}
					}
					bodyString = string.Format( bodyString, openRank);

					inDialogSimple( titleString, bodyString);
				}
			}
		};//<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<
	}
}
