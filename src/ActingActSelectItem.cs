/*
 * Builds one scrolling list entry for a program from the user record (new and clear flags) and the
 * master record (name, type, team, week bits). Each entry has a small view and a large view; Init
 * writes the shared parts to both, and sends counts, digest text, outing spot numbers and the
 * filter overlay only to the large view. Clicks are ignored until the entry is the large one in
 * its scaling scroll view. A filtered entry then opens the closed-lesson dialog, and an unfiltered
 * one clears its new mark and reports the program id.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.User.UProgram;
using UnityEngine;

public class ActingActSelectItem : MonoBehaviour
{
	[Serializable]
	public class Item
	{
		[SerializeField]
		private UILabel m_labelTitle;

		[SerializeField]
		private UISprite m_spriteIcon;

		[SerializeField]
		private UISprite m_spriteWeekIcon;

		[SerializeField]
		private GameObject m_clearGo;

		[SerializeField]
		private GameObject m_newGo;

		[SerializeField]
		private GameObject m_filterMain;

		public bool IsFilter
		{
			get
			{
				return this.m_filterMain.activeSelf;
			}
		}

		public void SetTitleLabel(string str)
		{
			this.m_labelTitle.text = str;
		}

		public void SetIcon(Sys.ProgramTeamType teamType)
		{
			this.m_spriteWeekIcon.gameObject.SetActive(false);
			this.m_spriteIcon.gameObject.SetActive(true);
			// The sprite name is the prefix, then 0, then the enum's integer, so team value 3
			// gives Ac_IconClass03.
			this.m_spriteIcon.spriteName = string.Format("Ac_IconClass0{0}", (int)teamType);
		}

		public void SetWeekIcon(uint bit)
		{
			// Bits are tested from 2^6 down to 2^0 and only the highest set bit decides: bits 6
			// and 0 show the separate week sprite, and bits 5 to 1 give Ac_IconWeek01 to 05. For
			// example, week_bit 0x24 (bits 5 and 2) matches bit 5 first and gives Ac_IconWeek01.
			// If none of bits 0 to 6 is set, neither sprite is touched.
			if ((bit & (uint)Math.Pow(2.0, 6.0)) == (uint)Math.Pow(2.0, 6.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(true);
				this.m_spriteIcon.gameObject.SetActive(false);
			}
			else if ((bit & (uint)Math.Pow(2.0, 5.0)) == (uint)Math.Pow(2.0, 5.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(false);
				this.m_spriteIcon.gameObject.SetActive(true);
				this.m_spriteIcon.spriteName = string.Format("Ac_IconWeek0{0}", 1);
			}
			else if ((bit & (uint)Math.Pow(2.0, 4.0)) == (uint)Math.Pow(2.0, 4.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(false);
				this.m_spriteIcon.gameObject.SetActive(true);
				this.m_spriteIcon.spriteName = string.Format("Ac_IconWeek0{0}", 2);
			}
			else if ((bit & (uint)Math.Pow(2.0, 3.0)) == (uint)Math.Pow(2.0, 3.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(false);
				this.m_spriteIcon.gameObject.SetActive(true);
				this.m_spriteIcon.spriteName = string.Format("Ac_IconWeek0{0}", 3);
			}
			else if ((bit & (uint)Math.Pow(2.0, 2.0)) == (uint)Math.Pow(2.0, 2.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(false);
				this.m_spriteIcon.gameObject.SetActive(true);
				this.m_spriteIcon.spriteName = string.Format("Ac_IconWeek0{0}", 4);
			}
			else if ((bit & (uint)Math.Pow(2.0, 1.0)) == (uint)Math.Pow(2.0, 1.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(false);
				this.m_spriteIcon.gameObject.SetActive(true);
				this.m_spriteIcon.spriteName = string.Format("Ac_IconWeek0{0}", 5);
			}
			else if ((bit & (uint)Math.Pow(2.0, 0.0)) == (uint)Math.Pow(2.0, 0.0))
			{
				this.m_spriteWeekIcon.gameObject.SetActive(true);
				this.m_spriteIcon.gameObject.SetActive(false);
			}
		}

		public void EnableClear(bool enable)
		{
			this.m_clearGo.SetActive(enable);
		}

		public void EnableNew(bool enable)
		{
			this.m_newGo.SetActive(enable);
		}

		public virtual void EnableFilterMain(bool enable)
		{
			this.m_filterMain.gameObject.SetActive(enable);
		}
	}

	[Serializable]
	public class ItemS : Item
	{
	}

	[Serializable]
	public class ItemL : Item
	{
		[SerializeField]
		private GameObject m_filter;

		[SerializeField]
		private GameObject m_lessonObject;

		[SerializeField]
		private GameObject m_outingObject;

		[SerializeField]
		private UILabel m_labelPlayType;

		[SerializeField]
		private UILabel m_labelDigest;

		[SerializeField]
		private UILabel m_labelCrown;

		[SerializeField]
		private UILabel m_labelFlower;

		[SerializeField]
		private UILabel m_labelSpotNum;

		[SerializeField]
		private GameObject m_practiceNow;

		[SerializeField]
		private GameObject m_ctrlDigest;

		public void EnableFilter(bool enable)
		{
			// m_filter is null-checked, so a large view without that reference still accepts the
			// call.
			if (m_filter != null)
			{
				m_filter.SetActive(enable);
			}
		}

		public override void EnableFilterMain(bool enable)
		{
			base.EnableFilterMain(enable);
		}

		public void SetLabelPlayType(string str)
		{
			m_labelPlayType.text = str;
		}

		public void SetLabelDigest(string str)
		{
			m_labelDigest.text = str;
		}

		public void SetNumCrown(int num)
		{
			m_labelCrown.text = Sys.GetFixedString(m_labelCrown, num);
		}

		public void SetNumFlower(int num)
		{
			m_labelFlower.text = Sys.GetFixedString(m_labelFlower, num);
		}

		public void SetNumSpot(int spot, int maxSpot)
		{
			Sys.GetFixedString(m_labelSpotNum);
			// The label reads spot/maxSpot, so 3 of 10 spots shows 3/10.
			string text = string.Format("{0}/{1}", spot, maxSpot);
			m_labelSpotNum.text = text;
		}

		public void EnablePracticeNow(bool enable)
		{
			m_practiceNow.SetActive(enable);
		}

		public void EnableDigest(bool enable)
		{
			m_ctrlDigest.SetActive(enable);
		}

		public void SetLessonActive(bool enable)
		{
			m_lessonObject.SetActive(enable);
		}

		public void SetOutingActive(bool enable)
		{
			m_outingObject.SetActive(enable);
		}
	}

	public ActingActSelectItem.ItemS itemS;

	public ActingActSelectItem.ItemL itemL;

	public BoxCollider boxCollider;

	public int ProgramID { get; set; }

	/// <summary>
	/// Only the large view's main overlay decides how a click is handled; the small view's overlay
	/// is set alongside it but not read here.
	/// </summary>
	public bool IsFilter
	{
		get
		{
			return this.itemL.IsFilter;
		}
	}

	public void HideNew()
	{
		this.itemS.EnableNew(false);
		this.itemL.EnableNew(false);
	}

	public void Init(int program_id, Action<int> onClick)
	{
		this.ProgramID = program_id;
		UProgramObject programObject = SysUser.GetProgramObject(program_id);
		MProgramObject programObject2 = SysMaster.GetProgramObject(program_id);
		// Assigning onClick replaces any earlier handler, and the delegate captures this call's
		// program_id and onClick, so calling Init again rebinds the entry.
		UIEventListener.Get(this.boxCollider.gameObject).onClick = delegate(GameObject go)
		{
			UIScrollViewScalingItem component = this.transform.gameObject.GetComponent<UIScrollViewScalingItem>();
			// Taps on an entry that is not large do nothing, not even the click sound.
			if (!component.IsLarge)
			{
				return;
			}
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			if (!this.IsFilter)
			{
				this.HideNew();
				if (((onClick != null) ? true : false))
				{
					onClick(program_id);
				}
			}
			else
			{
				MonoSingleton<ActingDialogManager>.Instance.InClosedLesson();
			}
		};
		string d_Program = SysString.GetD_Program(programObject2.program_name_id);
		this.itemS.SetTitleLabel(d_Program);
		this.itemL.SetTitleLabel(d_Program);
		this.itemS.EnableNew(programObject.new_flag == 1);
		this.itemL.EnableNew(programObject.new_flag == 1);
		this.itemS.EnableClear(programObject.clear_flag == 1);
		this.itemL.EnableClear(programObject.clear_flag == 1);
		Sys.ProgramTeamType teamType = (Sys.ProgramTeamType)programObject2.team_type;
		Sys.ProgramType program_type = (Sys.ProgramType)programObject2.program_type;
		// Week programs get the day icon from week_bit and no digest control; every other type
		// gets the team icon with the digest control shown.
		if (program_type == Sys.ProgramType.Week)
		{
			this.itemS.SetWeekIcon(programObject2.week_bit);
			this.itemL.SetWeekIcon(programObject2.week_bit);
			this.itemL.EnableDigest(false);
		}
		else
		{
			this.itemS.SetIcon(teamType);
			this.itemL.SetIcon(teamType);
			this.itemL.EnableDigest(true);
		}
		int id;
		if (programObject2.program_type == 5)
		{
			id = 5468;
		}
		else if (programObject2.program_type == 8)
		{
			id = 8722;
		}
		else
		{
			id = 37;
		}
		this.itemL.SetLabelPlayType(SysString.GetCommon((FixedStringAppStringCmn.ID)id));
		int id2;
		bool enable;
		ActingUtil.PopType popType = ActingUtil.GetPopType(program_id);
		// Each branch picks the digest text and whether the large view's filter overlay is on:
		// type 5 only for DigestByRandomLesson, type 8 only for CloseOutingAct, and other types
		// for either digest pop type.
		switch (programObject2.program_type)
		{
		case 5:
			if (popType == ActingUtil.PopType.DigestByRandomLesson)
			{
				id2 = 5466;
				enable = true;
			}
			else
			{
				id2 = 5467;
				enable = false;
			}
			break;
		case 8:
			if (popType == ActingUtil.PopType.CloseOutingAct)
			{
				id2 = 5466;
				enable = true;
			}
			else
			{
				id2 = 5467;
				enable = false;
			}
			break;
		default:
			if (popType == ActingUtil.PopType.DigestByClearLesson || popType == ActingUtil.PopType.DigestByRandomLesson)
			{
				id2 = 1718;
				enable = true;
			}
			else
			{
				id2 = 1717;
				enable = false;
			}
			break;
		}
		this.itemL.SetLabelDigest(SysString.GetActing((FixedStringAppStringActing.ID)id2));
		this.itemL.EnableFilter(enable);
		// Type 8 shows outing spot progress from the event record and overwrites the program name
		// set above with the outing-map title in both views. Other types show crown and flower
		// counts for normal lessons.
		if (programObject2.program_type == 8)
		{
			MEventObject eventObject = SysMaster.GetEventObject(program_id);
			this.itemL.SetLessonActive(false);
			this.itemL.SetOutingActive(true);
			KeyValuePair<int, int> spotReleaseRateNumPair = ActingUtil.GetSpotReleaseRateNumPair(eventObject.event_id);
			this.itemL.SetNumSpot(spotReleaseRateNumPair.Key, spotReleaseRateNumPair.Value);
			string actString = SysString.GetActing(FixedStringAppStringActing.ID.Ac_ToOutingMap);
			this.itemS.SetTitleLabel(actString);
			this.itemL.SetTitleLabel(actString);
		}
		else
		{
			this.itemL.SetLessonActive(true);
			this.itemL.SetOutingActive(false);
			KeyValuePair<int, int> lessonStatusNumPair = ActingUtil.GetLessonStatusNumPair(program_id, ActingUtil.LessonType.Normal);
			this.itemL.SetNumCrown(lessonStatusNumPair.Key);
			this.itemL.SetNumFlower(lessonStatusNumPair.Value);
		}
		this.itemL.EnablePracticeNow((ActingUtil.ContinueObject != null && ActingUtil.ContinueObject.program_id == program_id) ? true : false);
		if (program_type == Sys.ProgramType.Week)
		{
			DateTime date = AppUser.Date;
			DayOfWeek dayOfWeek = date.DayOfWeek;
			// Today maps to a week bit with Sunday at bit 6 and Saturday at bit 0, the same order
			// SetWeekIcon tests. Wednesday is 3, so num = 2^(6-3) = 8. If week_bit has bit 3 set,
			// the entry stays open; otherwise both views get the main overlay. Non-week programs
			// leave that overlay unchanged.
			uint num = (uint)Math.Pow(2.0, (double)(6 - (int)dayOfWeek));
			if ((num & programObject2.week_bit) == num)
			{
				this.itemL.EnableFilterMain(false);
				this.itemS.EnableFilterMain(false);
			}
			else
			{
				this.itemL.EnableFilterMain(true);
				this.itemS.EnableFilterMain(true);
			}
		}
	}
}
