/*
 * Character select for the voice menu, swapping with the MenuVoiceMainList detail screen. Create
 * either builds the team panels or, given a character id, opens that character's detail directly.
 * m_in records which screen In should show. A panel tap animates the select screen out and loads
 * the detail, whose ready callback registers the back action and shows it. Back animates the
 * detail out, then rebuilds or updates the panels for that character's team and shows the select
 * screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;


[Serializable]
public class MenuVoiceMainSelect : MenuVoiceMainBase
{
	[SerializeField]
	private UIScrollViewCamera	m_camera;
	[SerializeField]
	private GameObject			m_link;

	private MenuVoiceMainList		m_detail;
	private MenuVoiceDataSelect		m_data;
	private Dictionary<int, MenuVoiceSelectItemMain> m_panelList;
	/// <summary>
	/// Points to base.In once the panels exist, or to the detail's In when the menu opened straight
	/// on a character.
	/// </summary>
	private Action<Action>		m_in;
	
	public void Create(
		Action finish_,
		int charaId_,
		MenuVoiceMainList detail_
		)
	{
		m_detail = detail_;
		
		if(charaId_ < 0)
		{
			// A negative id means no character was chosen; id 1 is used only to pick the team the
			// list scrolls to.
			this.SetUp(finish_, 1);
		}
		else
		{
			this.detail(finish_, charaId_);
		}
	}

	public override void SetUp(
		Action finish_,
		int charaId_
		)
	{
		if(m_data != null)
		{
			this.update(charaId_, finish_);
		}
		else
		{
			this.create(charaId_, finish_);
		}
	}

	public override void Out(
		Action finish_ = null
		)
	{
		// Input stays blocked until neutral runs after the next In completes.
		AppUICollider.On();
		
		// When the select screen is not shown, the detail screen is the one animated out.
		if(this.isActive())
		{
			base.Out(finish_);
		}
		else
		{
			m_detail.Out(finish_);
		}
	}
	
	public override void In(
		Action finish_ = null
		)
	{
		m_in(finish_);
	}
	
	protected override void setTitle()
	{
		StaticMenu.Instance.SetTitleBarText(
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8292),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8293),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8294)
			);
	}
	
	public void Remove()
	{
		if (m_data != null) m_data.Remove();
	}

	private void detail(Action finish_, int charaId_)
	{
		m_in = m_detail.In;
		m_detail.SetUp(finish_, charaId_);
		
		// Back returns from the directly opened detail to a select screen built at that point.
		StaticMenu.Instance.AddDelegate(this.backSelect);
	}
	
	private void create(
		int charaId_,
		Action finish_
		)
	{
		m_in = base.In;
		
		this.createData();
		this.createList(charaId_, finish_);
	}

	private void createData()
	{
		m_data = new MenuVoiceDataSelect(m_mono, m_tagName);

		m_data.Create();
	}
	
	private void createList(
		int charaId_,
		Action finish_
		)
	{
		// One panel per key of m_data.Select, indexed by that key; update later looks panels up by
		// team type.
		m_panelList = new Dictionary<int, MenuVoiceSelectItemMain>();
		var dic = m_data.Select;
		var list = new List<int>(dic.Keys);
		
		int count = list.Count;

		for(int i = 0; i < count; ++i)
		{
			GameObject instance = AppUIManager.CreateInstance(MenuVoiceDataSelect.PathItem, m_link, m_tagName);

			MenuVoiceSelectItemMain item = instance.GetComponent<MenuVoiceSelectItemMain>();
			
			int key = Convert.ToInt32(list[i]);

			item.Change(key, m_data, this.panelClick);
			m_panelList.Add(key, item);
		}

		int type = m_data.GetTeamType(charaId_);
		// Scrolls to the panel for the given character's team.
		m_camera.Refresh(type);

		if(finish_ != null) finish_();
	}
	
	private void panelClick(
		MenuVoiceDataSelect.ItemData data_
		)
	{
		this.Out( () =>
		{
			// The detail screen loads asynchronously and calls assign when ready.
			m_detail.SetUp(this.assign, data_.charaId);
		});
	}

	private void assign()
	{
		StaticMenu.Instance.AddDelegate(this.backSelect);
		
		m_detail.In(this.neutral);
	}
	
	private void backSelect()
	{
		this.Out(this.backSelectUpdate);
	}
	
	private void backSelectUpdate()
	{
		// Uses the detail's character, so the select screen returns to the team last viewed.
		this.SetUp(this.begin, m_detail.CharaId);
	}

	private void begin()
	{
		this.In(this.neutral);
	}

	private void neutral()
	{
		AppUICollider.Off();
	}
	
	private void update(
		int charaId_,
		Action finish_
		)
	{
		m_data.Update(charaId_);

		int type = m_data.GetTeamType(charaId_);

		// Only the panel for that character's team is rebuilt; the indexer throws if no panel has
		// that type as its key.
		m_panelList[type].Change(type, m_data, this.panelClick);
		m_camera.Refresh(type);
		
		if(finish_ != null) finish_();
	}
}
