/*
 * Builds and runs the result dialog for a cleared stage: a coin or event-point header, up to two
 * bonus lines, an animated total, and a chain of drop reveals. Awake reads the scene state, draws
 * the starting total and fills the drop slots. It also builds a chain of actions keyed by slot
 * index: each action plays "Change" and, when done, runs the next key or the final callback.
 * ResultDialogIn wraps the caller's callback, plays "In", then enables tapping and starts
 * coResultEffect. That coroutine shows the gain, counts it into the total, then starts the chain.
 * A tap sets the skip flag, snaps every figure and drop to its end state, and calls the wrapped
 * callback.
 */
using UnityEngine;
using System;

using System.Collections;
using System.Collections.Generic;

using PrideRia;
using Comm.Core.Api.GenericObjects.Master.MCampaign;

public class DigestMainResultMain : MonoBehaviour
{
	#region ResultDrop
	[Serializable]
	public class ResultDrop
	{
		[SerializeField]
		GameObject m_CtrlDrop;
		[SerializeField]
		Animator m_animator;
		[SerializeField]
		UITexture m_texture;
		[SerializeField]
		UILabel m_label;

		public void PlayAnime(string animeName, GameObjectDelegate finishDel = null)
		{
			AnimatorHelper.Get(m_animator).Stop();
			AnimatorHelper.Get(m_animator).Play(animeName, finishDel, null);
		}
		public void SetActive(bool enable)
		{
			m_CtrlDrop.SetActive(enable);
		}
		public void SetTexture(Texture texture_)
		{
			m_texture.mainTexture = texture_;
		}
		public void SetLabel(string text_)
		{
			m_label.text = text_;
		}
	}
	#endregion
	#region CtrlCoin
	[Serializable]
	public class CtrlCoin
	{
		#region NumCoin
		[Serializable]
		public class NumCoin
		{
			[SerializeField]
			public UITable		m_table;
			[SerializeField]
			public UISprite[]	m_numList;
			[SerializeField]
			public UISprite[]	m_commaList;

			public void SetActiveComma( int index_,bool enable )
			{
				m_commaList[index_].gameObject.SetActive(enable);
			}
			public void SetActiveNum( int index_,bool enable )
			{
				m_numList[index_].gameObject.SetActive(enable);
			}
			public void SetSpriteName( int index_,string spriteName_ )
			{
				m_numList[index_].spriteName = spriteName_;
			}
			public void Reposition()
			{
				m_table.Reposition();
			}

			public void SetActive( bool enable )
			{
				m_table.gameObject.SetActive(enable);
			}
		}
		#endregion
		#region NumPlusCoin
		[Serializable]
		public class NumPlusCoin : NumCoin
		{
			[SerializeField]
			WidgetColorContainerMaster	m_colorContainer;

			public void SetColorContainer( int index_ )
			{
				m_colorContainer.ApplyColorIndex = index_;
			}
		}
		#endregion
		#region Icon
		[Serializable]
		public class Icon
		{
			[SerializeField]
			UISprite	m_sprite;
			public void SetActive( bool enable )
			{
				m_sprite.gameObject.SetActive(enable);
			}
			public void SetSprite( string spriteName_ )
			{
				m_sprite.spriteName = spriteName_;
			}
		}
		#endregion
		#region ImgEvItem
		[Serializable]
		public class ImgEvItem
		{
			[SerializeField]
			UITexture	m_texture;
			public void SetActive( bool enable )
			{
				m_texture.gameObject.SetActive(enable);
			}
			public void SetTexture( Texture texture_ )
			{
				m_texture.mainTexture = texture_;
			}
		}
		#endregion
		[Serializable]
		public class CtrlInfo
		{
			[SerializeField]
			GameObject	m_ctrlInfo;
			[SerializeField]
			UILabel		m_label;

			public void SetActive( bool enable )
			{
				m_ctrlInfo.SetActive(enable);
			}
			public void SetLabel( string text_ )
			{
				m_label.text = text_;
			}
		}

		[SerializeField]
		public UILabel			m_labelCoin;

		[SerializeField]
		public Icon 			m_icon;
		[SerializeField]
		public ImgEvItem		m_imgEvItem;

		[SerializeField]
		public CtrlInfo			m_info;
		[SerializeField]
		public CtrlInfo			m_info2;
		[SerializeField]
		public CtrlInfo			m_info3;

		[SerializeField]
		public NumPlusCoin		m_numPlusCoin;
		[SerializeField]
		public NumCoin			m_numCoin;
	}
	#endregion

	[SerializeField]
	Animator		m_resultAnimator;
	[SerializeField]
	ResultDrop[]	m_resultDropList;
	[SerializeField]
	CtrlCoin		m_ctrlCoin;

	/// <summary>
	/// Set by a tap. The coroutines and every chain action check it, so no later step runs once the
	/// player has skipped.
	/// </summary>
	bool			m_resultEffectSkipFlag;
	bool			m_resultEffectEndFlag;

	Action			m_finishDel;
	/// <summary>
	/// Filled only when the stage is cleared, with one entry per drop.
	/// </summary>
	Dictionary<int,Action>	m_tresureOpenEffectList;	// Key:boxIdx Value:TresureEffect
	/// <summary>
	/// Entry point of the reveal chain: key 0 when drops exist, otherwise a direct call of
	/// m_finishDel.
	/// </summary>
	Action			m_tresureOpenEffect;

	/// <summary>
	/// Starting total shown before the effect; m_getCoin is the gain counted into it.
	/// </summary>
	long			m_nowCoin;
	long			m_getCoin;
	long			m_resultCoin;

	/// <summary>
	/// Set when the total did not change. For events, this is when the before and after points are
	/// equal. Otherwise, it is when the user's stored coin still equals the pre-result coin. The
	/// gain is then shown without counting.
	/// </summary>
	bool			m_coinOverFlag;

	AppCueSheet	m_appCueSheetResult;

	void Awake()
	{
		// The result cue sheet is fetched here because coinEffect plays and stops its sound from
		// it.
		m_appCueSheetResult = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GeResultSe().cueSheetName);
		m_tresureOpenEffectList = new Dictionary<int,Action>();
		if ( AppScene<AppSceneDigestMain>.Instance.clearFlag )
		{
			if ( AppScene<AppSceneDigestMain>.Instance.EventFlag )
			{
				// item_icon_id is nullable. When it is set, the event item texture replaces the
				// sprite icon.
				if ( AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.item_icon_id != null )
				{
					m_ctrlCoin.m_icon.SetActive(false);
					m_ctrlCoin.m_imgEvItem.SetActive(true);
					m_ctrlCoin.m_imgEvItem.SetTexture( AppResourceManager.Load<Texture>(SysPath.GetEventItem((int)AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.item_icon_id) , "DigestMain" ) );
				}
				else
				{
					m_ctrlCoin.m_imgEvItem.SetActive(false);
					m_ctrlCoin.m_icon.SetActive(true);
					if ( AppScene<AppSceneDigestMain>.Instance.EventCampFlag )
					{
						m_ctrlCoin.m_icon.SetSprite("IconPt2");
					}
					else
					{
						m_ctrlCoin.m_icon.SetSprite("IconPt");
					}
				}
				// The header label is chosen with campaign taking precedence over season, and
				// plain event points as the fallback.
				if ( AppScene<AppSceneDigestMain>.Instance.EventCampFlag )
				{
					m_ctrlCoin.m_labelCoin.text = SysString.GetCommon(FixedStringAppStringCmn.ID.CampPt);
				}
				else if ( AppScene<AppSceneDigestMain>.Instance.EventSeasonFlag )
				{
					m_ctrlCoin.m_labelCoin.text = SysString.GetCommon(FixedStringAppStringCmn.ID.GetNum);
				}
				else
				{
					m_ctrlCoin.m_labelCoin.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_EventPt);
				}
			}
			else
			{
				m_ctrlCoin.m_imgEvItem.SetActive(false);
				m_ctrlCoin.m_icon.SetActive(true);
				m_ctrlCoin.m_icon.SetSprite("IconCoin");
				m_ctrlCoin.m_labelCoin.text = SysString.GetCommon(FixedStringAppStringCmn.ID.Coin);
			}
			// Info
			List<string> infoList = new List<string>();
			if ( AppScene<AppSceneDigestMain>.Instance.EventFlag )
			{
				m_ctrlCoin.m_info.SetActive(false);
				bool teamBonusFlag = false;
				long eventPoint = 0;
				// Boost and season-character points are summed into one line. For example, boost
				// 100 and season 50 give 150 with the TeamBonus text, because boost is above 0.
				// Boost 0 and season 50 give 50 with the TeamBoost text.
				long boostSetPoint = (AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.boostSetPoint != null) ? (long)AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.boostSetPoint : 0;
				eventPoint += boostSetPoint;
				eventPoint += (AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.seasonCharBonus != null) ? (long)AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.seasonCharBonus : 0;
				long eventLinkSkillPoint = (AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventLinkSkillPoint != null) ? (long)AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventLinkSkillPoint : 0;
				if ( boostSetPoint > 0 )
				{
					teamBonusFlag = true;
				}
				if ( eventPoint > 0 )	// BOOST or SEASON
				{
					int id = (int)FixedStringAppStringCmn.ID.TeamBoost;
					if ( teamBonusFlag )
					{
						id = (int)FixedStringAppStringCmn.ID.TeamBonus;
					}
					string str = string.Format( PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn,id),eventPoint,SysString.GetEventUnitName(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.unit_name_id));
					infoList.Add(str);
				}
				if ( eventLinkSkillPoint > 0 )
				{
					string str = string.Format( PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn,(int)FixedStringAppStringCmn.ID.ActiveSkillEvPt),eventLinkSkillPoint,SysString.GetEventUnitName(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.unit_name_id));
					infoList.Add(str);
				}

				// Info lines fill m_info2, then m_info3. At most two are built, so no third slot
				// is needed.
				int listNum = infoList.Count;
				if ( listNum <= 0 )
				{
					m_ctrlCoin.m_info2.SetActive(false);
					m_ctrlCoin.m_info3.SetActive(false);
				}
				else if ( listNum == 1 )
				{
					m_ctrlCoin.m_info2.SetActive(true);
					m_ctrlCoin.m_info3.SetActive(false);
					m_ctrlCoin.m_info2.SetLabel(infoList[0]);
				}
				else
				{
					m_ctrlCoin.m_info2.SetActive(true);
					m_ctrlCoin.m_info3.SetActive(true);
					m_ctrlCoin.m_info2.SetLabel(infoList[0]);
					m_ctrlCoin.m_info3.SetLabel(infoList[1]);
				}
			}
			else
			{
				m_ctrlCoin.m_info2.SetActive(false);
				// Outside events only the first campaign's effect is shown, and m_info3 is not
				// touched in this branch.
				List<MCampaignObject> campaignInfo = SysMaster.GetCampaignInfoDigest();
				int campaignInfoNum = campaignInfo.Count;
				if ( campaignInfoNum > 0 )
				{
					m_ctrlCoin.m_info.SetActive(true);
					m_ctrlCoin.m_info.SetLabel( string.Format( PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn,(int)FixedStringAppStringCmn.ID.CoinCampaign),campaignInfo[0].campaign_effect) );
				}
				else
				{
					m_ctrlCoin.m_info.SetActive(false);
				}
			}

			// Coin
			if ( AppScene<AppSceneDigestMain>.Instance.EventFlag )
			{
				m_nowCoin		= AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointBefore;
				m_getCoin		= AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointGet;
				m_resultCoin	= AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointAfter;
				if ( AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointBefore == AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointAfter )
				{
					m_coinOverFlag = true;
				}
			}
			else
			{
				m_nowCoin		= AppScene<AppSceneDigestMain>.Instance.Info.ResultInfo.CurrentCoin;
				m_getCoin		= AppScene<AppSceneDigestMain>.Instance.getCoin;
				m_resultCoin	= m_nowCoin + m_getCoin;
				if ( SysUser.Instance.u_status.coin == m_nowCoin )
				{
					m_coinOverFlag = true;
				}
			}
			// The gain figure stays hidden until coResultEffect reveals it one second after "In"
			// finishes.
			m_ctrlCoin.m_numPlusCoin.SetActive(false);
			setCoinSprite( m_ctrlCoin.m_numCoin ,m_nowCoin);

			setTresure();

			// Each action captures its own copy _no, because the loop variable would otherwise be
			// shared. On finishing "Change", an action looks up _no+1. For example, with three
			// drops the keys are 0, 1 and 2, so 0 runs 1, 1 runs 2, and 2 finds no key 3 and calls
			// m_finishDel.
			for ( int loop=AppScene<AppSceneDigestMain>.Instance.tresureCount-1;loop>=0;--loop )
			{
				int _no = loop;
				Action act = ()=>{
					// After a skip a pending action does nothing, because the tap has already
					// snapped the drops and called m_finishDel.
					if ( !m_resultEffectSkipFlag )
					{
						m_resultDropList[_no].PlayAnime("Change", (GameObject go) =>
						{
							Action value;
							if ( m_tresureOpenEffectList.TryGetValue( _no+1,out value ) )
							{
								value();
							}
							else
							{
								m_finishDel();
							}
						});
					        }
				};
				m_tresureOpenEffectList.Add( loop,act );
			}
		}

		Action value2;
		// With no drops, or a stage that was not cleared, the list is empty and the chain reduces
		// to calling the final callback.
		if ( m_tresureOpenEffectList.TryGetValue( 0,out value2 ) )
		{
			m_tresureOpenEffect = value2;
		}
		else
		{
			m_tresureOpenEffect = ()=>
			{
				m_finishDel();
			};
		}
	}

	public void ResultDialogIn( Action finishDel_ )
	{
		// The wrapper clears the tap delegate and disables its collider before handing control
		// back, so further taps are not handled as result taps.
		m_finishDel = ()=>
		{
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(()=>{});
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = false;
			finishDel_();
		};

		AnimatorHelper.Get(m_resultAnimator).Play("In", (GameObject go1) =>
		{
			// Tapping is enabled only once "In" has finished, so a tap cannot skip before the
			// dialog is on screen.
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = true;
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(()=>
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				touchScreenAction();
			});
			StartCoroutine( coResultEffect() );
		}, null);
	}

	IEnumerator coResultEffect()
	{
		// After a one-second pause, each stage runs only if no tap has set the skip flag by then.
		yield return new WaitForSeconds( 1f );

		if ( !m_resultEffectSkipFlag )
		{
			m_ctrlCoin.m_numPlusCoin.SetActive(true);
			setCoinSprite( m_ctrlCoin.m_numPlusCoin ,m_getCoin);			
			// When the total did not change, the gain is shown in its final colour and the
			// count-up is skipped.
			if ( m_coinOverFlag )
			{
				changeCoinColorIndex();
			}
			else
			{
				yield return StartCoroutine( coinEffect() );
			}
		}

		if ( !m_resultEffectSkipFlag )
		{
			yield return new WaitForSeconds(0.2f);
			// Starts the drop chain at key 0, or finishes directly when there are no drops.
			m_tresureOpenEffect();
		}

		yield return true;
	}
	/// <summary>
	/// Lerps the shown total from nowCoin to nowCoin+getCoin over 1.5 s while the plus figure drops
	/// to 0.
	/// </summary>
	IEnumerator coinEffect()
	{
		// Waits 0.5 s before counting, and the count runs for _time seconds.
		yield return new WaitForSeconds( 0.5f );
		float _time = 1.5f;
		float _timeCurrent = 0;
		m_appCueSheetResult.playSe("1");
		while (true)
		{
			// Elapsed time is clamped to _time, so the lerp fraction never passes 1.
			_timeCurrent = Mathf.Min( _timeCurrent + AppTime.deltaTime, _time );
			// Lerp works in float, so large gains are approximate mid-way. The last frame uses
			// m_getCoin exactly so the total lands on the true sum. For example, with a gain of
			// 1000, 0.75 s in gives 500, so the total shows now+500 and the plus figure shows 500.
			long _updateValue = ( _timeCurrent >= _time ) ? m_getCoin : (long)Mathf.Lerp( 0, m_getCoin, _timeCurrent/_time );
			long _minus = m_getCoin - _updateValue;
			long _plus = m_nowCoin + _updateValue;

			// Checked before drawing so this frame does not overwrite the figures a tap has just
			// snapped.
			if ( m_resultEffectSkipFlag )
			{
				break;
			}
			setCoinSprite( m_ctrlCoin.m_numCoin ,_plus);
			setCoinSprite( m_ctrlCoin.m_numPlusCoin ,_minus);

			if ( _updateValue >= m_getCoin )
			{
				changeCoinColorIndex();
				break;
			}

			yield return false;
		}
		// The sound is stopped on both exits, whether by a skip or at the end of the count.
		m_appCueSheetResult.stop( "1" ,false);
		yield return true;
	}

	/// <summary>
	/// A tap while the effect runs snaps the figures, plays "After" on each drop and applies the
	/// final colour. Every tap, including one on a stage that was not cleared, then calls the
	/// wrapped callback.
	/// </summary>
	void touchScreenAction()
	{
		if ( AppScene<AppSceneDigestMain>.Instance.clearFlag )
		{
			if ( !m_resultEffectEndFlag )
			{
				m_resultEffectSkipFlag = true;
				m_ctrlCoin.m_numPlusCoin.SetActive(true);
				if ( m_coinOverFlag )
				{
					setCoinSprite( m_ctrlCoin.m_numPlusCoin ,m_getCoin);
				}
				else
				{
					// The snapped state matches the end of coinEffect: the gain reads 0 and the
					// total reads now+gain.
					setCoinSprite( m_ctrlCoin.m_numPlusCoin ,0);
					setCoinSprite( m_ctrlCoin.m_numCoin ,m_nowCoin + m_getCoin);					
				}
				for ( int loop=0;loop<AppScene<AppSceneDigestMain>.Instance.tresureCount;++loop )
				{
					m_resultDropList[loop].PlayAnime("After", null);
				}
				changeCoinColorIndex();
			}
		}
		m_finishDel();
	}

	void setTresure()
	{
		for ( int loop=0;loop<m_resultDropList.Length;++loop )
		{
			// Same mapping as the drop slots in the item view: the first tresureCount slots get an
			// icon and label, and the rest are hidden.
			if ( loop < AppScene<AppSceneDigestMain>.Instance.tresureCount )
			{
				switch ( AppScene<AppSceneDigestMain>.Instance.getItemList[loop].itemType )
				{
				case (int)Sys.ItemType.Card:
					m_resultDropList[loop].SetLabel( string.Format("×{0:0}", AppScene<AppSceneDigestMain>.Instance.getItemList[loop].num ) );
					m_resultDropList[loop].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetCardIcon(AppScene<AppSceneDigestMain>.Instance.getItemList[loop].id) , "DigestMain" ) );
					break;
				case (int)Sys.ItemType.FriendPoint:
					m_resultDropList[loop].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetItem(AppScene<AppSceneDigestMain>.Instance.getItemList[loop].id) , "DigestMain" ) );
					m_resultDropList[loop].SetLabel( string.Format("{0:0}", AppScene<AppSceneDigestMain>.Instance.getItemList[loop].num ) );
					break;
				case (int)Sys.ItemType.ConsumeItem:
				case (int)Sys.ItemType.TrainingItem:
				case (int)Sys.ItemType.OthersItem:
					m_resultDropList[loop].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetItem(AppScene<AppSceneDigestMain>.Instance.getItemList[loop].id) , "DigestMain" ) );
					m_resultDropList[loop].SetLabel( string.Format("×{0:0}", AppScene<AppSceneDigestMain>.Instance.getItemList[loop].num ) );
					break;
				}
			}
			else
			{
				m_resultDropList[loop].SetActive(false);
			}
		}
	}

	void changeCoinColorIndex()
	{
		// Applied wherever the gain figure reaches its final display, whether after counting,
		// after a tap, or when nothing changed.
		m_ctrlCoin.m_numPlusCoin.SetColorContainer(1);
	}

	void setCoinSprite( CtrlCoin.NumCoin numCoin_,long coin_ )
	{
		// Digits come from the decimal string. Comma count is 1 for 4–6 digits, 2 for 7–9 and 3
		// for 10 or more, and commas past the list length are ignored. The digit loop walks
		// numList from the highest index down, so the most significant digit takes the highest
		// shown slot. For example, 12345 with eight slots hides slots 7–5, puts '1' in slot 4 and
		// puts '5' in slot 0.
		char[] coinNumChar = coin_.ToString().ToCharArray();
		int coinDigitNum = coinNumChar.Length;

		int digitCommaNum = 0;
		int numCommaNum = numCoin_.m_commaList.Length;

		if ( coinDigitNum >= 4 )
		{
			++digitCommaNum;
		}
		if ( coinDigitNum >= 7 )
		{
			++digitCommaNum;
		}
		if ( coinDigitNum >= 10 )
		{
			++digitCommaNum;
		}

		for ( int loop=0;loop<numCommaNum;++loop )
		{
			if ( loop < digitCommaNum )
			{
				numCoin_.SetActiveComma(loop,true);
			}
			else
			{
				numCoin_.SetActiveComma(loop,false);				
			}
		}

		int digitCount = 0;
		int numCount = numCoin_.m_numList.Length-1;
		for ( int loop=numCount;loop>=0;--loop )
		{
			if ( loop < coinDigitNum )
			{
				numCoin_.SetActiveNum(loop,true);
				numCoin_.SetSpriteName(loop,"Num_Coin_"+coinNumChar[digitCount]);
				digitCount++;
			}
			else
			{
				numCoin_.SetActiveNum(loop,false);
			}
		}
		// The table is re-laid out after the toggles so hidden digits and commas leave no gaps.
		numCoin_.Reposition();
	}

}
