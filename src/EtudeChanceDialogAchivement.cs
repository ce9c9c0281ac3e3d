/*
 * Shows one reward dialog for each event point achievement in the latest tipping change response,
 * one after another. createTaskEvent turns each item_event_info entry into an action that opens a
 * reward dialog and hands that dialog its continuation as finish_. ActTask chains these actions so
 * that each one starts only when the previous one calls its continuation. The caller's finish_
 * runs after the last action.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using Comm.Core.Api.Tipping.Change.Response;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;

using PrideRia;

public class EtudeChanceDialogAchivement
{
	public	const		string		DialogPath	= "Prefab/UI/Event/DialogContS_NextReward.prefab";

	public EtudeChanceDialogAchivement( string tagName_ )
	{
		m_tagName	= tagName_;
	}

	string				m_tagName;

	//報酬取得演出
	public Root TippingChange{ get { return Comm.ApiCommManager.Instance.DataStoreReader.TippingChange; } }
	public void In( Action finish_ )
	{
		ActTask task	= new ActTask();

		//イベントポイント
		task.Add( createTaskEvent() );
		task.Exec( finish_ );
	}

	List<Action<Action>> createTaskEvent()
	{
		var list	= new List<Action<Action>>();

		var event_point_achievement	= TippingChange.body.event_point_achievement;
		// With no achievement, this returns an empty list, which Add ignores, so In runs finish_
		// at once.
		if( event_point_achievement == null ) { return list; }

		var itemEventInfo	= event_point_achievement.item_event_info;
		var count			= itemEventInfo.Length;
		for( int i = 0; i<count; ++i )
		{
			var info	= itemEventInfo[ i ];

			//報酬モーダル
			list.Add( finish_ =>
			{
				var dialog	= UIDialogManagerEvent.CreateGetRewardEventPt(
					PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.EtudeMain, 5727 ),
					finish_,
					App.UI.Front,
					m_tagName );
				
				// min_event_point is formatted with the current culture's group separators; for
				// example, 12345 becomes 12,345 in English.
				dialog.In( string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet04 ), info.min_event_point.ToString( "#,0" ) ), info );
			});
		}
		return list;
	}

	public class	ActTask
	{
		List<Action<Action>>	m_list;

		public ActTask(){ m_list	= new List<Action<Action>>(); }

		public void Add( Action<Action> act_)
		{
			if( act_ == null ){ return; }
			m_list.Add(act_);
		}

		public void Add( List<Action<Action>> act_ )
		{
			if( act_ == null ){ return; }
			if( act_.Count < 1 ){ return; }

			for( int i=0,e=act_.Count; i<e; ++i ){ m_list.Add(act_[i]); }
		}

		public void Exec(Action finish_ = null)
		{
			int len = m_list.Count;
			if( finish_ == null ){ finish_ = () => {}; }

			getAct(len - 1, finish_)();
		}

		/// <summary>
		/// Builds the chain from back to front. With three actions, getAct(2, f) makes f the
		/// continuation of action 2, which becomes the continuation of action 1, then of action 0.
		/// The wrapper that starts action 0 is returned at index -1. An empty list returns finish_
		/// itself.
		/// </summary>
		Action getAct(int idx_, Action finish_)
		{
			if (0 <= idx_ && idx_ < m_list.Count)
			{
				Action act = () =>
				{
					m_list[idx_](finish_);
				};
				return getAct(idx_ - 1, act);
			}
			return finish_;
		}
	}

}
