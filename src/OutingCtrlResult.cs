/*
 * Runs the outing result dialog: Init fills the point panel and up to five drop slots and chains
 * the drops' open animations, then In plays the dialog and starts the result coroutine. The
 * coroutine waits for the point count-up in CtrlPt, then opens the first drop, and each drop's
 * "Change" animation opens the next one until the last calls finishResult. A tap during the
 * sequence sets m_touchSkip and calls finishResult, which jumps points and drops to their end
 * state. m_finishDel runs once, guarded by isFinishResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

/// <summary>
/// クエストクリア時のリザルト画面の制御クラス
/// </summary>
public class OutingCtrlResult : MonoBehaviour
{
	[Header("リザルトダイアログアニメーション")]
	[SerializeField]
	private CommonAnimatorObject m_ctrlResult;

	[Header("おでかけPt")]
	[SerializeField]
	private CtrlPt m_ctrlPt;

	[Header("ドロップ情報")]
	[SerializeField]
	private ResultDrop[] m_resultDropList;

	/// <summary>
	/// Maps a drop index (0 to TresureCount-1) to the step that plays that drop's "Change"
	/// animation and then runs the step for the next index.
	/// </summary>
	private Dictionary<int, Action> m_tresureOpenEffectList;
	/// <summary>
	/// Entry step of the drop chain: the action for index 0, or a direct finishResult when there
	/// are no drops.
	/// </summary>
	private Action m_tresureOpenEffect;

	private Action m_finishDel;

	/// <summary>
	/// Stays true until CtrlPt.Start has finished; finishResult checks it when skipping.
	/// </summary>
	private bool isResultPtCroutine = true;

	private InnerOutingMainResult m_innerOutingmainResult;

	/// <summary>
	/// Once true, chain steps that have not started yet do nothing, so a tap stops the chain from
	/// advancing.
	/// </summary>
	private bool m_touchSkip;

	/// <summary>
	/// Set when the drop chain has been started, at the end of resultCoroutine.
	/// </summary>
	private bool isResultCoroutine;

	/// <summary>
	/// Makes finishResult run only once, so m_finishDel is not called twice when both a tap and the
	/// last drop animation reach it.
	/// </summary>
	private bool isFinishResult;

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="innerOutingMainResult_"></param>
	public void Init( InnerOutingMainResult innerOutingMainResult_ )
	{
		// CtrlPt keeps the result data; it uses its mono field to run its own coroutines, because
		// CtrlPt is not a MonoBehaviour.
		m_ctrlPt.Init( innerOutingMainResult_ );

		m_tresureOpenEffectList = new Dictionary<int, Action>();

		// Must come after the dictionary is created, since setTresure adds the chain steps to it.
		setTresure();
	}

	/// <summary>
	/// 再生
	/// </summary>
	/// <param name="finishDel_"></param>
	public void In( Action finishDel_ )
	{
		m_finishDel = () =>
		{
			finishDel_();
		};

		// When the dialog's In animation completes, the tap delegate is cleared and replaced while
		// the tap area is disabled. Then the area is enabled and the coroutine is started, so a
		// tap can skip from the first frame of the sequence.
		m_ctrlResult.In( () =>
		{
			AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
			AppScene<AppSceneOutingMain>.Instance.TapAreaEnable( false );
			// The tap handler turns itself off after one use. The skip therefore happens only
			// once, even before isFinishResult is checked.
			AppScene<AppSceneOutingMain>.Instance.TapAreaDel = () =>
			{
				m_touchSkip = true;
				finishResult();
				AppScene<AppSceneOutingMain>.Instance.TapAreaEnable( false );
				AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
			};
			AppScene<AppSceneOutingMain>.Instance.TapAreaEnable( true );
			StartCoroutine( resultCoroutine() );
		}, true );
	}

	/// <summary>
	/// リザルトコルーチン
	/// </summary>
	/// <returns></returns>
	private IEnumerator resultCoroutine()
	{
		//おでかけ＆キャライベントの獲得Ｐｔ処理
		yield return StartCoroutine( m_ctrlPt.Start() );

		// From here on, finishResult no longer tries to stop the point coroutine.
		isResultPtCroutine = false;

		yield return new WaitForSeconds( 0.2f );

		// Starts the drop chain. The tap area is then disabled, so after this point the result
		// ends only through the last drop's callback.
		m_tresureOpenEffect();

		AppScene<AppSceneOutingMain>.Instance.TapAreaEnable( false );
		AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;

		isResultCoroutine = true;
	}

	/// <summary>
	/// リザルトを最終まで飛ばす
	/// </summary>
	private void finishResult()
	{
		if( !isFinishResult )
		{
			isFinishResult = true;

			// Both stops are reached only while the matching stage is still marked as running.
			if( isResultPtCroutine )
			{
				StopCoroutine( m_ctrlPt.Start() );
			}

			if( !isResultCoroutine )
			{
				StopCoroutine( resultCoroutine() );
			}

			// Stops the count-up and its sound, then writes the final points, so the panel shows
			// the same end values as a full playback.
			m_ctrlPt.FinishResult();

			// Every visible drop is put straight into its "After" state, whether or not its
			// "Change" animation has already played.
			for( int no = 0; no < AppScene<AppSceneOutingMain>.Instance.TresureCount; no++ )
			{
				m_resultDropList[no].PlayAnime( "After" );
			}
	
			m_finishDel();
		}
	}

	/// <summary>
	/// 報酬の設定
	/// </summary>
	private void setTresure()
	{
		//ドロップ情報反映
		for( int i = 0; i < 5; i++ )
		{
			// Only the first TresureCount slots get data; the rest of the five slots are hidden.
			// Item types not listed in the switch keep a visible slot with no texture or label set
			// here.
			if( i < AppScene<AppSceneOutingMain>.Instance.TresureCount )
			{
				switch( AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].itemType )
				{
					//カード
					case (int)Sys.ItemType.Card:
						//カード入手数
						m_resultDropList[ i ].SetLabel( string.Format( "×{0:0}", AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].num ) );

						//カードアイコン
						m_resultDropList[ i ].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetCardIcon( AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].id ), "OutingMain" ) );
					break;

					//アイテム
					case (int)Sys.ItemType.FriendPoint:
						//アイテムアイコン
						m_resultDropList[ i ].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetItem( AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].id ), "OutingMain" ) );

						//アイテム入手数
						m_resultDropList[ i ].SetLabel( string.Format( "{0:0}", AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].num ) );
					break;

					//スタミナ回復小、中、大
					case (int)Sys.ItemType.ConsumeItem:
					case (int)Sys.ItemType.TrainingItem:
					case (int)Sys.ItemType.OthersItem:
						//スタミナアイコン
						m_resultDropList[ i ].SetTexture( AppResourceManager.Load<Texture>( SysPath.GetItem( AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].id ), "OutingMain" ) );

						//スタミナ回復入手数
						m_resultDropList[ i ].SetLabel( string.Format( "×{0:0}", AppScene<AppSceneOutingMain>.Instance.getItemList[ i ].num ) );
					break;
				}
			}
			else
			{
				m_resultDropList[ i ].SetActive( false );
			}
		}

		// Captures i in no so that each lambda keeps its own index. With three drops the chain
		// runs 0, then 1, then 2; the lookup for 3 fails and finishResult runs.
		for( int i = AppScene<AppSceneOutingMain>.Instance.TresureCount - 1; i >= 0; i-- )
		{
			int no = i;

			Action action = () =>
			{
				//宝箱が開いたら
				if( !m_touchSkip )
				{
					// The next step runs from the animation's finish callback, so the drops open
					// one after another rather than all at once.
					m_resultDropList[ no ].PlayAnime( "Change", ( obj ) =>
					{
						Action a;
						
						if( m_tresureOpenEffectList.TryGetValue( no + 1, out a ) )
						{
							a();
						}
						else
						{
							finishResult();
						}
					} );
				}
			};

			m_tresureOpenEffectList.Add( i, action );
		}

		Action firstAction;

		// If TresureCount is 0 the dictionary is empty, and the entry step just ends the result.
		if( m_tresureOpenEffectList.TryGetValue( 0, out firstAction ) )
		{
			m_tresureOpenEffect = firstAction;
		}
		else
		{
			m_tresureOpenEffect = () =>
			{
				finishResult();
			};
		}
	}

	/// <summary>
	/// Data for the result: boost points, points gained, points before and after, the spot id shown
	/// in the total label, and the MonoBehaviour that hosts CtrlPt's coroutines.
	/// </summary>
	public class InnerOutingMainResult
	{
		public MonoBehaviour mono;
		public long boostPoint;
		public long boostSetPoint;
		public long addPoint;
		public long beforPoint;
		public long afterPoint;
		public int spot_id;
	}

	[Serializable]
	private class CtrlPt
	{
		[Header( "旬キャラボーナスラベル" )]
		[SerializeField]
		private CommonLabelObject m_label;

		[Header( "旬キャラボーナスオブジェクト" )]
		[SerializeField]
		private GameObject m_obj;

		[Header( "スポットPt" )]
		[SerializeField]
		private OutingMainPoint m_spotPt;

		[Header( "スポット累計ラベル" )]
		[SerializeField]
		private UILabel m_spotTotalLabel;

		[Header( "イベント累計" )]
		[SerializeField]
		private OutingMainPoint m_eventTotalPt;

		[Header( "イベント累計アニメーション" )]
		[SerializeField]
		private CommonAnimatorObject m_ctrlTotal;

		private InnerOutingMainResult m_innerOutingMainResult;

		private IEnumerator m_coroutine;

		private bool isSkip;

		public void Init( InnerOutingMainResult innerOutingMainResult_ )
		{
			m_innerOutingMainResult = innerOutingMainResult_;

			setBoostPt( innerOutingMainResult_.boostPoint, innerOutingMainResult_.boostSetPoint );

			m_spotPt.SetNumPt( m_innerOutingMainResult.addPoint, m_innerOutingMainResult.beforPoint );

			m_spotTotalLabel.text = string.Format( SysString.GetOutingMain( FixedStringAppStringOutingMain.ID.Otm_SharpNumTotal ), m_innerOutingMainResult.spot_id );

			// The event total starts at the user's stored event point for the current event id.
			// Its first two arguments are 0.
			m_eventTotalPt.SetPoint( 0, 0, SysUser.GetEventPoint( AppScene<AppSceneOutingMain>.Instance.digestDataInfo.EventInfo.eventId ) );

			// The total panel starts switched off, and either result() or FinishResult turns it
			// on.
			m_ctrlTotal.Off( null, true );
		}

		public IEnumerator Start()
		{
			// The count-up begins only if FinishResult has not set isSkip during this one-second
			// wait.
			yield return new WaitForSeconds( 1 );

			//スキップ
			if( !isSkip )
			{
				// The enumerator is stored so that FinishResult can stop this exact coroutine
				// instance on the host MonoBehaviour.
				m_coroutine = m_spotPt.PointEffect( m_innerOutingMainResult.addPoint, m_innerOutingMainResult.beforPoint, m_innerOutingMainResult.afterPoint );

				yield return m_innerOutingMainResult.mono.StartCoroutine( m_coroutine );

				m_ctrlTotal.In( () => 
				{
					m_innerOutingMainResult.mono.StartCoroutine( result() );
				}, true );
			}
		}

		public void FinishResult()
		{
			// Setting isSkip before stopping means a Start still in its initial wait will skip the
			// count-up.
			isSkip = true;

			if( m_coroutine != null )
			{
				m_innerOutingMainResult.mono.StopCoroutine( m_coroutine );
			}

			// Stops cue "1" on the result cue sheet, the sound that plays during the count-up.
			AppScene<AppSceneOutingMain>.Instance.appCueSheetResult.stop( "1", false );

			m_spotPt.SetPoint( m_innerOutingMainResult.addPoint, m_innerOutingMainResult.beforPoint, m_innerOutingMainResult.afterPoint );

			m_ctrlTotal.On( null, true );
		}

		/// <summary>
		/// リザルトAPI後のコルーチン
		/// </summary>
		/// <returns></returns>
		private IEnumerator result()
		{
			m_spotPt.SetPoint( m_innerOutingMainResult.addPoint, m_innerOutingMainResult.beforPoint, m_innerOutingMainResult.afterPoint );

			m_ctrlTotal.On( null, true );

			yield return new WaitForSeconds( 0.2f );
		}

		/// <summary>
		/// 旬キャラボーナスの設定
		/// </summary>
		/// <param name="boostPoint_"></param>
		/// <param name="boostSetPoint_"></param>
		private void setBoostPt( long boostPoint_, long boostSetPoint_ )
		{
			// Example: boostPoint 1200 and boostSetPoint 300 give 1500, shown as "1,500" with the
			// point unit. The ResultBoost_3 text is used because the set point is not 0. With both
			// at 0 the bonus object is hidden.
			long boost =  boostPoint_ + boostSetPoint_;

			if( boost == 0 )
			{
				m_obj.SetActive( false );
			}
			else
			{
				m_obj.SetActive( true );
	
				string msg = string.Empty;
				string unit = SysString.GetCommon( FixedStringAppStringCmn.ID.UnitPt );
	
				if( boostSetPoint_ == 0 )
				{
					msg = SysString.GetCommon( FixedStringAppStringCmn.ID.ResultBoost );
				}
				else
				{
					msg = SysString.GetCommon( FixedStringAppStringCmn.ID.ResultBoost_3 );
				}
	
				m_label.SetLabel( string.Format( msg, boost.ToString( "#,0" ), unit ) );
			}
		}
	}

	[Serializable]
	public class ResultDrop
	{
		[SerializeField]
		private GameObject m_CtrlDrop;
		[SerializeField]
		private Animator m_animator;
		[SerializeField]
		private UITexture m_texture;
		[SerializeField]
		private UILabel m_label;

		public void PlayAnime( string animeName, GameObjectDelegate finishDel = null )
		{
			// Stops the current animation first, so a replayed drop switches to the new state and
			// takes the new finish callback.
			AnimatorHelper.Get( m_animator ).Stop();
			AnimatorHelper.Get( m_animator ).Play( animeName, finishDel );
		}

		public void SetActive( bool enable )
		{
			m_CtrlDrop.SetActive( enable );
		}

		public void SetTexture( Texture texture_ )
		{
			m_texture.mainTexture = texture_;
		}

		public void SetLabel( string text_ )
		{
			m_label.text = text_;
		}
	}

	[Serializable]
	public class CtrlCoin
	{
		[SerializeField]
		public UILabel m_labelCoin;
		[SerializeField]
		public Icon m_icon;
		[SerializeField]
		public ImgEvItem m_imgEvItem;
		[SerializeField]
		public CtrlInfo m_info;
		[SerializeField]
		public CtrlInfo m_info2;
		[SerializeField]
		public CtrlInfo m_info3;
		[SerializeField]
		public NumPlusCoin m_numPlusCoin;
		[SerializeField]
		public NumCoin m_numCoin;

		[Serializable]
		public class NumCoin
		{
			[SerializeField]
			public UITable m_table;

			[SerializeField]
			public UISprite[] m_numList;

			[SerializeField]
			public UISprite[] m_commaList;

			public void SetActiveComma( int index_, bool enable )
			{
				m_commaList[ index_ ].gameObject.SetActive( enable );
			}

			public void SetActiveNum( int index_, bool enable )
			{
				m_numList[ index_ ].gameObject.SetActive( enable );
			}

			public void SetSpriteName( int index_, string spriteName_ )
			{
				m_numList[ index_ ].spriteName = spriteName_;
			}

			public void Reposition()
			{
				m_table.Reposition();
			}

			public void SetActive( bool enable )
			{
				m_table.gameObject.SetActive( enable );
			}
		}

		[Serializable]
		public class NumPlusCoin : NumCoin
		{
			[SerializeField]
			private WidgetColorContainerMaster m_colorContainer;

			public void SetColorContainer( int index_ )
			{
				m_colorContainer.ApplyColorIndex = index_;
			}
		}

		[Serializable]
		public class Icon
		{
			[SerializeField]
			private UISprite m_sprite;

			public void SetActive( bool enable )
			{
				m_sprite.gameObject.SetActive( enable );
			}

			public void SetSprite( string spriteName_ )
			{
				m_sprite.spriteName = spriteName_;
			}
		}

		[Serializable]
		public class ImgEvItem
		{
			[SerializeField]
			private UITexture m_texture;

			public void SetActive( bool enable )
			{
				m_texture.gameObject.SetActive( enable );
			}

			public void SetTexture( Texture texture_ )
			{
				m_texture.mainTexture = texture_;
			}
		}

		[Serializable]
		public class CtrlInfo
		{
			[SerializeField]
			private GameObject m_ctrlInfo;

			[SerializeField]
			private UILabel m_label;

			public void SetActive( bool enable )
			{
				m_ctrlInfo.SetActive( enable );
			}

			public void SetLabel( string text_ )
			{
				m_label.text = text_;
			}
		}
	}
}
