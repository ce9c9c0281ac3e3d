using UnityEngine;

/// <summary>
/// ストーリー一覧の右タブ(メイン・バックステージ・交流・ミニ企画・イベント)。押すとその一覧の最初のページへ戻る
/// </summary>
public class StoryCtrlTabR : StoryBtnBase
{
	/// <summary>
	/// The "1" sprite marks the tab of the page on show.
	/// </summary>
	private const string tabSpriteName1 = "St_TabR_1";
	private const string tabSpriteName0 = "St_TabR_0";

	[SerializeField] private ButtonSprite m_tabMain = null;
	[SerializeField] private ButtonSprite m_tabBack = null;
	[SerializeField] private ButtonSprite m_tabCross = null;
	[SerializeField] private ButtonSprite m_tabMini = null;
	[SerializeField] private ButtonSprite m_tabEvent = null;
	[SerializeField] private GameObject m_badgeEvent = null;

	public void OnAwake(StorySelectMain.tabClickDelegate tabClick)
	{
		m_tabMain.SetDelegate(() => StartCoroutine(tabClick(AppSceneStory.StoryPageType.Main01)));
		m_tabBack.SetDelegate(() => StartCoroutine(tabClick(AppSceneStory.StoryPageType.Back01)));
		m_tabCross.SetDelegate(() => StartCoroutine(tabClick(AppSceneStory.StoryPageType.Cross)));
		m_tabMini.SetDelegate(() => StartCoroutine(tabClick(AppSceneStory.StoryPageType.Mini01)));
		m_tabEvent.SetDelegate(() => StartCoroutine(tabClick(AppSceneStory.StoryPageType.Event01)));
		BadgeEvent();
	}

	/// <summary>
	/// A second-level page lights its list's tab; the camp page is on the cross tab.
	/// </summary>
	public void SetSprite(AppSceneStory.StoryPageType storyPageType)
	{
		m_tabMain.SetSprite(spriteName(storyPageType == AppSceneStory.StoryPageType.Main01 || storyPageType == AppSceneStory.StoryPageType.Main02));
		m_tabBack.SetSprite(spriteName(storyPageType == AppSceneStory.StoryPageType.Back01 || storyPageType == AppSceneStory.StoryPageType.Back02));
		m_tabCross.SetSprite(spriteName(storyPageType == AppSceneStory.StoryPageType.Cross || storyPageType == AppSceneStory.StoryPageType.Camp));
		m_tabMini.SetSprite(spriteName(storyPageType == AppSceneStory.StoryPageType.Mini01 || storyPageType == AppSceneStory.StoryPageType.Mini02));
		m_tabEvent.SetSprite(spriteName(storyPageType == AppSceneStory.StoryPageType.Event01 || storyPageType == AppSceneStory.StoryPageType.Event02));
	}

	private string spriteName(bool on)
	{
		return on ? tabSpriteName1 : tabSpriteName0;
	}

	public void In(string animeName, GameObjectDelegate finishDel, GameObjectDelegate updateDel)
	{
		Play(animeName, finishDel, updateDel);
	}

	public void Out(string animeName)
	{
		Play(animeName);
	}

	/// <summary>
	/// The event tab shows a badge while an event episode the player has is unread, as the footer
	/// does.
	/// </summary>
	public void BadgeEvent()
	{
		bool flag = false;
		var episodes = SysUser.Instance.u_story_event_episode;
		for (int i = 0; episodes != null && i < episodes.Length; i++)
		{
			flag |= episodes[i].read_flag != (int)SysDef.StoryReadFlag.Read;
		}
		m_badgeEvent.SetActive(flag);
	}
}
