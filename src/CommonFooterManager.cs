/*
 * Drives a seven-button bottom bar. It highlights the button for the screen being entered, shows
 * or hides the bar through animator states, and keeps per-button badges and rotating campaign
 * captions. The BadgeCheck methods inspect SysUser or SysMaster data and call BadgeSetup, which
 * toggles a badge and saves a value under a per-type key. initPop reads those keys back during
 * Init to restore the badges. Init must run first because it creates m_anime and wires the click
 * handlers. ChangeScene reads AppSceneManager.NextScreen to choose both the lit button and whether
 * the bar is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonFooterManager : MonoBehaviour
{
	public enum ButtonType
	{
		/// <summary>
		/// Values start at 1 and buttonOn formats them into sprite names, so renumbering changes
		/// which sprites are loaded.
		/// </summary>
		Mypage = 1,
	Story,
	Member,
	Acting,
	Arbeit,
	Scout,
	Menu,
}
	
	/// <summary>
	/// These keys hold the highest scout_id seen and the last scout_id with scout_type 2.
	/// FooterBadgeScoutDone writes them and BadgeCheckScout compares against them.
	/// </summary>
	public const string FooterScountSaveKey = "FooterScountSaveKey";
	public const string FooterFriendScountSaveKey = "FooterFriendScountSaveKey";
	private const int ButtonCount = 7;
	/// <summary>
	/// The first slot is the button's numeric type and the second is 0 or 1 for highlight; for
	/// example, a highlighted Story (2) gives BtnFt02_1.
	/// </summary>
	private const string SpriteNameButton = "BtnFt0{0}_{1}";
	/// <summary>
	/// These are the inspector-set parts of one button: pop is the badge, labelNum shows the Arbeit
	/// count, popInfo and labelInfo form the campaign caption, and animeLabel drives the caption
	/// animation through FooterAnimation.
	/// </summary>
	[Serializable]
	public class Button
	{
		public CommonFooterManager.ButtonType buttonType;
		
		public BoxCollider col;
		
		public UISprite sprite;
		
		public GameObject pop;
		
		public UILabel labelNum;
		
		public GameObject popInfo;
		
		public UILabel labelInfo;
		
		public Animator animeLabel;
		
		private FooterAnimation m_anime;
		
		/// <summary>
		/// Index of the next caption that changeString shows; setButton resets it before each
		/// refresh.
		/// </summary>
		public int StringCount { get; set; }
		
		public void Init()
		{
			// Without animeLabel, m_anime stays null and Loop and On do nothing.
			if (this.animeLabel == null)
			{
				return;
			}
			this.m_anime = FooterAnimation.Get(this.animeLabel);
		}
		
		public void Loop()
		{
			if (this.m_anime == null)
			{
				return;
			}
			// PlayReserve only stores the state; FooterAnimation plays it the next time the
			// animator's object is enabled.
			this.m_anime.PlayReserve("Loop");
		}
		
		public void On()
		{
			if (this.m_anime == null)
			{
				return;
			}
			this.m_anime.PlayReserve("On");
		}
	}
	
	public enum CurrentFooter
	{
		On,
	Off,
}
	
	private const string True = "1";
	private const string False = "0";
	
	[SerializeField]
	private CommonFooterManager.Button[] m_button = new CommonFooterManager.Button[7];
	[SerializeField]
	private Animator m_animeMain;
	
	private AnimatorHelper m_anime;
	
	/// <summary>
	/// The button whose sprite is highlighted. tapButton compares against it to decide between
	/// navigating and running JumpSceneTop.
	/// </summary>
	private CommonFooterManager.Button m_currentOnButton;
	
	public CommonFooterManager.CurrentFooter CurrentState { get; set; }
	/// <summary>
	/// tapButton stores its deferred navigation here when StaticMenu has a NextSceneCallBack.
	/// </summary>
	public Action Next;
	/// <summary>
	/// Optional action for a tap on the already lit button; switchingButton clears it on each scene
	/// switch that resolves to a scene.
	/// </summary>
	public Action JumpSceneTop;
	
	public void Init()
	{
		this.m_anime = AnimatorHelper.Get(this.m_animeMain);
		int num = 7;
		for (int i = 0; i < num; i++)
		{
			// Each iteration declares a fresh local, so each click closure captures its own
			// button.
			CommonFooterManager.Button button = this.m_button[i];
			AppClickSoundEventClick.Get(button.col.gameObject).onClick += delegate(GameObject go)
			{
				this.tapButton(button);
			};
			button.Init();
		}
		this.initPop();
		// Off plays without checking state, so the bar starts hidden with CurrentState Off.
		this.Off(null, null);
	}
	
	public void BadgeSetup(CommonFooterManager.ButtonType type, bool enable, int badgeNum = 1)
	{
		CommonFooterManager.Button button = this.getButton(type);
		// Before the main tutorial is cleared, the badge object is left alone. The flag is still
		// saved, so initPop can show it once the tutorial is cleared.
		if (SysUser.Instance.main_tutorial_clear_flag == 1)
		{
			button.pop.SetActive(enable);
		}
		string text = string.Empty;
		// Only Story through Scout get a save key, and these are the same keys initPop reads.
		switch (type)
		{
		case CommonFooterManager.ButtonType.Story:
			text = "Footer_Story";
			break;
		case CommonFooterManager.ButtonType.Member:
			text = "Footer_Member";
			break;
		case CommonFooterManager.ButtonType.Acting:
			text = "Footer_Acting";
			break;
		case CommonFooterManager.ButtonType.Arbeit:
			text = "Footer_Arbeit";
			break;
		case CommonFooterManager.ButtonType.Scout:
			text = "Footer_Scout";
			break;
		}
		// Arbeit stores a count rather than a 0/1 flag. initPop passes it to setButton, which
		// shows the pop when the stored value is 1 or more.
		if (type == CommonFooterManager.ButtonType.Arbeit)
		{
			AppSaveDataManager.SetInt(text, badgeNum);
			button.labelNum.text = badgeNum.ToString();
		}
		else
		{
			AppSaveDataManager.SetInt(text, (!enable) ? 0 : 1);
		}
		AppSaveDataManager.Save();
	}
	
	public void BadgeCheckStory(bool forceBadge = false)
	{
		if (forceBadge)
		{
			this.BadgeSetup(CommonFooterManager.ButtonType.Story, true, 1);
			return;
		}
		// The five story lists are checked in order, and the first unread entry sets the badge and
		// ends the scan. If nothing qualifies, or SysUser.Instance is null, the badge is cleared
		// and 0 is saved.
		if (SysUser.Instance != null && SysUser.Instance.u_story_episode != null)
		{
			int num = SysUser.Instance.u_story_episode.Length;
			for (int i = 0; i < num; i++)
			{
				Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject uStoryEpisodeObject = SysUser.Instance.u_story_episode[i];
				if (uStoryEpisodeObject.read_flag != 1)
				{
					this.BadgeSetup(CommonFooterManager.ButtonType.Story, true, 1);
					return;
				}
			}
		}
		if (SysUser.Instance != null && SysUser.Instance.u_story_backstage_episode != null)
		{
			int num2 = SysUser.Instance.u_story_backstage_episode.Length;
			for (int j = 0; j < num2; j++)
			{
				Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject uStoryBackstageEpisodeObject = SysUser.Instance.u_story_backstage_episode[j];
				if (uStoryBackstageEpisodeObject.read_flag != 1)
				{
					this.BadgeSetup(CommonFooterManager.ButtonType.Story, true, 1);
					return;
				}
			}
		}
		if (SysUser.Instance != null && SysUser.Instance.u_story_camp_backstage != null)
		{
			int num3 = SysUser.Instance.u_story_camp_backstage.Length;
			for (int k = 0; k < num3; k++)
			{
				Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject uStoryCampBackstageObject = SysUser.Instance.u_story_camp_backstage[k];
				if (uStoryCampBackstageObject.read_flag != 1)
				{
					this.BadgeSetup(CommonFooterManager.ButtonType.Story, true, 1);
					return;
				}
			}
		}
		if (SysUser.Instance != null && SysUser.Instance.u_story_cross_backstage != null)
		{
			int num4 = SysUser.Instance.u_story_cross_backstage.Length;
			for (int l = 0; l < num4; l++)
			{
				Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject uStoryCrossBackstageObject = SysUser.Instance.u_story_cross_backstage[l];
				// A cross backstage entry counts only when it is unread and at least one of its
				// two cross cards has been obtained.
				if (uStoryCrossBackstageObject.read_flag == 0 && (uStoryCrossBackstageObject.cross_card1_get_flag == 1 || uStoryCrossBackstageObject.cross_card2_get_flag == 1))
				{
					this.BadgeSetup(CommonFooterManager.ButtonType.Story, true, 1);
					return;
				}
			}
		}
		if (SysUser.Instance != null && SysUser.Instance.u_story_event_episode != null)
		{
			int num5 = SysUser.Instance.u_story_event_episode.Length;
			for (int m = 0; m < num5; m++)
			{
				Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject uStoryEventEpisodeObject = SysUser.Instance.u_story_event_episode[m];
				if (uStoryEventEpisodeObject.read_flag != 1)
				{
					this.BadgeSetup(CommonFooterManager.ButtonType.Story, true, 1);
					return;
				}
			}
		}
		this.BadgeSetup(CommonFooterManager.ButtonType.Story, false, 1);
	}
	
	public void BadgeCheckActing()
	{
		if (SysUser.Instance == null)
		{
			return;
		}
		// With no user or no programs, the method returns and leaves the saved badge unchanged.
		if (SysUser.Instance.u_program == null || SysUser.Instance.u_program.Length == 0)
		{
			return;
		}
		int num = SysUser.Instance.u_program.Length;
		for (int i = 0; i < num; i++)
		{
			Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject uProgramObject = SysUser.Instance.u_program[i];
			Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject programObject = SysMaster.GetProgramObject(uProgramObject.program_id);
			// A badge needs a program flagged new whose master entry exists and has show_flag set;
			// the first match ends the loop.
			if (uProgramObject.new_flag != 0)
			{
				if (programObject != null)
				{
					if (programObject.show_flag != 0)
					{
						this.BadgeSetup(CommonFooterManager.ButtonType.Acting, true, 1);
						return;
					}
				}
			}
		}
		this.BadgeSetup(CommonFooterManager.ButtonType.Acting, false, 1);
	}
	
	public void BadgeCheckArbeit()
	{
		if (SysUser.Instance == null)
		{
			return;
		}
		if (SysUser.Instance.u_workspot == null || SysUser.Instance.u_workspot.Length == 0)
		{
			return;
		}
		int num = 0;
		int num2 = SysUser.Instance.u_workspot.Length;
		for (int i = 0; i < num2; i++)
		{
			Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject uWorkspotObject = SysUser.Instance.u_workspot[i];
			bool flag = uWorkspotObject.new_flag == 1;
			// A spot counts if it is new, or if limited_date is null or earlier than AppUser.Date.
			// For example, three spots (one new, one past, one future and not new) give num 2, and
			// labelNum shows 2.
			bool flag2 = uWorkspotObject.limited_date == null || SysRequest.StringToDate(uWorkspotObject.limited_date) < AppUser.Date;
			if (flag || flag2)
			{
				num++;
			}
		}
		// Zero clears the badge and saves 0, which setButton later reads as hidden.
		if (num == 0)
		{
			this.BadgeSetup(CommonFooterManager.ButtonType.Arbeit, false, 0);
		}
		else
		{
			this.BadgeSetup(CommonFooterManager.ButtonType.Arbeit, true, num);
		}
	}
	
	public void BadgeCheckScout()
	{
		if (SysMaster.Instance == null)
		{
			return;
		}
		if (SysMaster.Instance.m_scout == null || SysMaster.Instance.m_scout.Length == 0)
		{
			return;
		}
		// Both saved values default to 0, so before FooterBadgeScoutDone has run, any positive
		// scout_id raises the badge.
		int @int = AppSaveDataManager.GetInt("FooterScountSaveKey", 0);
		int int2 = AppSaveDataManager.GetInt("FooterFriendScountSaveKey", 0);
		int num = SysMaster.Instance.m_scout.Length;
		for (int i = 0; i < num; i++)
		{
			Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject mScoutObject = SysMaster.Instance.m_scout[i];
			int scoutId = mScoutObject.scout_id;
			// The badge is raised if any scout_type 2 entry differs from the saved friend id, or
			// if any id exceeds the saved maximum. For example, a saved max of 10 with ids 8 and
			// 12 raises it at 12. This method never clears the badge; FooterBadgeScoutDone does.
			if (mScoutObject.scout_type == 2 && scoutId != int2)
			{
				this.BadgeSetup(CommonFooterManager.ButtonType.Scout, true, 1);
				return;
			}
			if (scoutId > @int)
			{
				this.BadgeSetup(CommonFooterManager.ButtonType.Scout, true, 1);
				return;
			}
		}
	}
	
	public void CampaignCheckMenu()
	{
		CommonFooterManager.Button button = this.getButton(CommonFooterManager.ButtonType.Menu);
		// A null value leaves the badge untouched and only refreshes the Menu caption.
		this.setButton(button, null);
	}
	
	public void FooterBadgeScoutDone()
	{
		this.BadgeSetup(CommonFooterManager.ButtonType.Scout, false, 1);
		// Starting from the saved maximum means the stored value never goes down. This method
		// needs SysMaster.Instance.m_scout to be non-null.
		int num = AppSaveDataManager.GetInt("FooterScountSaveKey", 0);
		int num2 = SysMaster.Instance.m_scout.Length;
		for (int i = 0; i < num2; i++)
		{
			Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject mScoutObject = SysMaster.Instance.m_scout[i];
			// If several scout_type 2 entries exist, the last one in array order is the one saved.
			if (mScoutObject.scout_type == 2)
			{
				AppSaveDataManager.SetInt("FooterFriendScountSaveKey", mScoutObject.scout_id);
			}
			if (mScoutObject.scout_id > num)
			{
				num = mScoutObject.scout_id;
			}
		}
		AppSaveDataManager.SetInt("FooterScountSaveKey", num);
		AppSaveDataManager.Save();
	}
	
	public void ChangeScene()
	{
		// The highlight is switched before the bar animates in or out.
		this.switchingButton();
		this.changeFooter();
	}
	
	private void changeFooter()
	{
		AppScreen.ScreenType nextScreen = AppSceneManager.NextScreen;
		AppScreen.HeaderType header = AppScreen.GetHeader(nextScreen);
		// Any screen with a header also shows the footer. In does not replay when the bar is
		// already On.
		if (header != AppScreen.HeaderType.None)
		{
			this.In(null, null);
		}
		else
		{
			AppScreen.AreaType area = AppScreen.GetArea(AppSceneManager.NextScreen);
			// For headerless screens, BGM stops except in download, title and Mypage areas and on
			// Member_Viewer. The bar is hidden in every case.
			switch (area)
			{
			default:
			{
				if (nextScreen != AppScreen.ScreenType.Member_Viewer)
				{
					MonoSingleton<AppBgmManager>.Instance.PlayStop();
				}
				break;
			}
			case AppScreen.AreaType.DownloadShort:
			case AppScreen.AreaType.DownloadLong:
			case AppScreen.AreaType.Title:
			case AppScreen.AreaType.Mypage:
				break;
			}
			this.Out(null, null);
		}
	}
	
	private void switchingButton()
	{
		AppSceneType.SceneType scene = AppScreen.GetScene(AppSceneManager.NextScreen);
		// A None scene leaves the highlight and JumpSceneTop unchanged.
		if (scene == AppSceneType.SceneType.None)
		{
			return;
		}
		this.JumpSceneTop = null;
		// Passing false only resets the sprite. m_currentOnButton keeps the old button until
		// another is highlighted, so an area with no button leaves it pointing at the previous
		// one.
		this.buttonOn(this.m_currentOnButton, false);
		CommonFooterManager.Button button = null;
		
		switch (AppScreen.GetArea(AppSceneManager.NextScreen))
		{
			case AppScreen.AreaType.Mypage:
				button = this.getButton(CommonFooterManager.ButtonType.Mypage);
				break;
			case AppScreen.AreaType.Story:
				button = this.getButton(CommonFooterManager.ButtonType.Story);
				break;
			case AppScreen.AreaType.Member:
				button = this.getButton(CommonFooterManager.ButtonType.Member);
				break;
			case AppScreen.AreaType.Acting:
				button = this.getButton(CommonFooterManager.ButtonType.Acting);
				break;
			case AppScreen.AreaType.Arbeit:
				button = this.getButton(CommonFooterManager.ButtonType.Arbeit);
				break;
			case AppScreen.AreaType.Scout:
				button = this.getButton(CommonFooterManager.ButtonType.Scout);
				break;
			case AppScreen.AreaType.Menu:
				button = this.getButton(CommonFooterManager.ButtonType.Menu);
				break;
		}
		if (button == null)
		{
			return;
		}
		this.buttonOn(button, true);
	}
	
	private void initPop()
	{
		int @int = 0;
		int num = 7;
		for (int i = 0; i < num; i++)
		{
			CommonFooterManager.Button button = this.m_button[i];
			// Before the main tutorial is cleared, every badge and caption is hidden. A null
			// SysUser.Instance takes the restore branch instead.
			if (SysUser.Instance != null && SysUser.Instance.main_tutorial_clear_flag != 1)
			{
				if (button.pop != null)
				{
					button.pop.SetActive(false);
				}
				if (button.popInfo != null)
				{
					button.popInfo.SetActive(false);
				}
			}
			else
			{
				// Mypage has no case and keeps its inspector state. Menu has no saved badge, so
				// only its caption is refreshed.
				switch (button.buttonType)
				{
				case CommonFooterManager.ButtonType.Story:
					@int = AppSaveDataManager.GetInt("Footer_Story", 0);
					this.setButton(button, new int?(@int));
					break;
				case CommonFooterManager.ButtonType.Member:
					@int = AppSaveDataManager.GetInt("Footer_Member", 0);
					this.setButton(button, new int?(@int));
					break;
				case CommonFooterManager.ButtonType.Acting:
					@int = AppSaveDataManager.GetInt("Footer_Acting", 0);
					this.setButton(button, new int?(@int));
					break;
				case CommonFooterManager.ButtonType.Arbeit:
					@int = AppSaveDataManager.GetInt("Footer_Arbeit", 0);
					this.setButton(button, new int?(@int));
					break;
				case CommonFooterManager.ButtonType.Scout:
					@int = AppSaveDataManager.GetInt("Footer_Scout", 0);
					this.setButton(button, new int?(@int));
					break;
				case CommonFooterManager.ButtonType.Menu:
					this.setButton(button, null);
					break;
				}
			}
		}
	}
	
	private void setButton(CommonFooterManager.Button button, int? enable = null)
	{
		// A null value leaves the badge as it is. Any saved value of 1 or more shows it, which
		// also covers Arbeit counts.
		if (button.pop != null && enable != null)
		{
			button.pop.SetActive(enable.GetValueOrDefault() >= 1 && enable != null);
		}
		if (button.popInfo == null)
		{
			return;
		}
		// StringCount is reset before reading the new list so that changeString never indexes with
		// a count left from an earlier, longer list.
		button.StringCount = 0;
		List<string> campaignString = this.getCampaignString(button.buttonType);
		if (campaignString == null || campaignString.Count == 0)
		{
			button.popInfo.SetActive(false);
		}
		else
		{
			button.popInfo.SetActive(true);
			button.labelInfo.text = campaignString[0];
			// A single caption plays On. With more captions, StringCount becomes 1 and an
			// animation event rotates the text, so three captions show 0, then 1, 2, 0 and so on.
			// labelInfo's object must carry an AnimationEventHelper in this case.
			if (campaignString.Count == 1)
			{
				button.On();
			}
			else
			{
				button.StringCount++;
				AnimationEventHelper component = button.labelInfo.gameObject.GetComponent<AnimationEventHelper>();
				component.Event = delegate(int num)
				{
					this.changeString(button, campaignString);
				};
				button.Loop();
			}
		}
	}
	
	private List<string> getCampaignString(CommonFooterManager.ButtonType type)
	{
		// Story and Mypage fall through to null, so setButton hides their captions.
		switch (type)
		{
		case CommonFooterManager.ButtonType.Member:
			return this.getCampaignList(Sys.CampaignTarget.Member);
		case CommonFooterManager.ButtonType.Acting:
			return this.getCampaignList(Sys.CampaignTarget.Acting);
		case CommonFooterManager.ButtonType.Arbeit:
			return this.getCampaignList(Sys.CampaignTarget.Arbeit);
		case CommonFooterManager.ButtonType.Scout:
			return this.getCampaignList(Sys.CampaignTarget.Scout);
		case CommonFooterManager.ButtonType.Menu:
			return this.getCampaignList(Sys.CampaignTarget.Menu);
		}
		return null;
	}
	
	private List<string> getCampaignList(Sys.CampaignTarget target)
	{
		List<string> list = new List<string>();
		// The result is null rather than empty when there is no campaign data, no match, or a
		// rejected Menu case.
		if (SysMaster.Instance.m_campaign == null)
		{
			return null;
		}
		int num = SysMaster.Instance.m_campaign.Length;
		for (int i = 0; i < num; i++)
		{
			Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject mcampaignObject = SysMaster.Instance.m_campaign[i];
			if (target == (Sys.CampaignTarget)mcampaignObject.campaign_target)
			{
				// campaign_name_id is turned into the displayed text through SysString.GetCommon.
				int countText = (int)mcampaignObject.campaign_name_id;
				string common = SysString.GetCommon(countText);
				list.Add(common);
			}
		}
		if (target == Sys.CampaignTarget.Menu)
		{
			// Menu allows at most one campaign. More than one triggers an assert and shows none,
			// and a single one is dropped once SysUser.IsAllGetProductBonusObject returns true.
			if (list.Count > 1)
			{
				App.Assert("メニューのキャンペーンは2つ以上開催出来ません。管理ツールより1つのみに変更してください。");
				return null;
			}
			if (list.Count == 1 && SysUser.IsAllGetProductBonusObject())
			{
				return null;
			}
		}
		return (list.Count <= 0) ? null : list;
	}
	
	private void changeString(CommonFooterManager.Button button, List<string> list)
	{
		// Shows the current index, then advances and wraps. With two captions, the first event
		// shows index 1 and sets StringCount to 0; the next shows 0 and sets it to 1.
		button.labelInfo.text = list[button.StringCount];
		button.StringCount++;
		if (button.StringCount >= list.Count)
		{
			button.StringCount = 0;
		}
	}
	
	private void tapButton(CommonFooterManager.Button button)
	{
		if (this.m_currentOnButton != button)
		{
			// Navigation is wrapped in an action so that, when StaticMenu has a NextSceneCallBack,
			// it is stored in Next and the callback runs instead.
			Action action = delegate()
			{
				AppSceneManager.Next(this.getSceneType(button.buttonType));
			};
			if (MonoSingleton<StaticMenu>.Instance.NextSceneCallBack == null)
			{
				action();
			}
			else
			{
				this.Next = action;
				MonoSingleton<StaticMenu>.Instance.NextSceneCallBack();
			}
		}
		else if (this.JumpSceneTop != null)
		{
			// A tap on the lit button runs JumpSceneTop if a screen set one; otherwise the tap
			// does nothing.
			this.JumpSceneTop();
		}
		// A Scout tap records scouts as seen even when the button is already lit.
		if (button.buttonType == CommonFooterManager.ButtonType.Scout)
		{
			this.FooterBadgeScoutDone();
		}
	}
	
	private void buttonOn(CommonFooterManager.Button button, bool enable)
	{
		if (button == null)
		{
			return;
		}
		string arg = (!enable) ? "0" : "1";
		// Uses the enum's numeric value; for example, Acting (4) turned off gives BtnFt04_0.
		string text = string.Format("BtnFt0{0}_{1}", (int)button.buttonType, arg);
		button.sprite.spriteName = text;
		if (enable)
		{
			this.m_currentOnButton = button;
		}
	}
	
	private AppScreen.ScreenType getSceneType(CommonFooterManager.ButtonType buttonType)
	{
		switch (buttonType)
		{
		case CommonFooterManager.ButtonType.Mypage:
			return AppScreen.ScreenType.Mypage_Top;
		case CommonFooterManager.ButtonType.Story:
			return AppScreen.ScreenType.Story_Main_Top;
		case CommonFooterManager.ButtonType.Member:
			return AppScreen.ScreenType.Member_Top;
		case CommonFooterManager.ButtonType.Acting:
			return AppScreen.ScreenType.Acting_Main;
		case CommonFooterManager.ButtonType.Arbeit:
			return AppScreen.ScreenType.Arbeit_Top;
		case CommonFooterManager.ButtonType.Scout:
			return AppScreen.ScreenType.Scout_Top;
		case CommonFooterManager.ButtonType.Menu:
			return AppScreen.ScreenType.Menu_Top;
		// Values outside the enum map to None_Top.
		default:
			return AppScreen.ScreenType.None_Top;
		}
	}
	
	private CommonFooterManager.Button getButton(CommonFooterManager.ButtonType buttonType)
	{
		int num = 7;
		for (int i = 0; i < num; i++)
		{
			CommonFooterManager.Button button = this.m_button[i];
			if (button.buttonType == buttonType)
			{
				return button;
			}
		}
		// Returns null when no configured button has the type. BadgeSetup uses the result without
		// a check, so each type passed to it must be configured.
		return null;
	}
	
	public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		// In and Out animate only when the state changes, while On and Off always replay. All four
		// set CurrentState at once, before the animation ends.
		if (this.CurrentState != CommonFooterManager.CurrentFooter.On)
		{
			this.playAnime("In", new Action(this.activeTrue), null, finishDel, updateDel);
		}
		this.CurrentState = CommonFooterManager.CurrentFooter.On;
	}
	
	public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		if (this.CurrentState != CommonFooterManager.CurrentFooter.Off)
		{
			this.playAnime("Out", null, new Action(this.activeFalse), finishDel, updateDel);
		}
		this.CurrentState = CommonFooterManager.CurrentFooter.Off;
	}

	public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		this.playAnime("On", new Action(this.activeTrue), null, finishDel, updateDel);
		this.CurrentState = CommonFooterManager.CurrentFooter.On;
	}

	public void Off(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		this.playAnime("Off", null, new Action(this.activeFalse), finishDel, updateDel);
		this.CurrentState = CommonFooterManager.CurrentFooter.Off;
	}

	private void playAnime(string animeState, Action beforeAnime, Action afterAnime, GameObjectDelegate finish = null, GameObjectDelegate update = null)
	{
		// beforeAnime activates the object before playing, because an inactive GameObject's
		// Animator does not run. afterAnime runs when the animation finishes, ahead of the
		// caller's finish delegate.
		if (beforeAnime != null)
		{
			beforeAnime();
		}
		GameObjectDelegate finish2 = delegate(GameObject go)
		{
			if (afterAnime != null)
			{
				afterAnime();
			}
			if (finish != null)
			{
				finish(go);
			}
		};
		this.m_anime.Stop();
		this.m_anime.Play(animeState, finish2, update);
	}
	
	private void activeTrue()
	{
		base.gameObject.SetActive(true);
	}
	
	private void activeFalse()
	{
		base.gameObject.SetActive(false);
	}
}
