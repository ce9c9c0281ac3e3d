/*
 * Runs the end-of-event result: a coin counter plus up to five drop slots. Init reads the current
 * and gained coin from the scene, draws the current coin, fills the slots and chains the drops'
 * "Change" animations by index. In plays "In", routes taps to touchScreenAction and starts
 * coResultEffect. That coroutine shows the gained amount, then either recolours it or counts it
 * into the total, and then starts the drop chain. m_finishDel clears the tap area before calling
 * the caller's callback, and it runs when the chain ends or on any tap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

/// <summary>
/// クエストクリア時のリザルト画面の制御クラス
/// </summary>
public class OutingCtrlResult_EvEnd : MonoBehaviour
{
	// リザルトエフェクトのアニメーター
	[SerializeField]
	private Animator m_resultAnimator;

	// ドロップ内容
	[SerializeField]
	private ResultDrop[] m_resultDropList;

	// コイン制御用変数
	[SerializeField]
	private CtrlCoin m_ctrlCoin;

	// リザルトの演出を飛ばす(true:飛ばす)
	private bool m_resultEffectSkipFlag = false;
	// リザルトの演出が終了しているか(true:終了している)
	private bool m_resultEffectEndFlag = false;

	//コールバック
	private Action m_finishDel;

	// 宝箱の開くエフェクトをキーにして宝箱を分岐
	private Dictionary<int, Action> m_tresureOpenEffectList;
	// 宝箱の開くエフェクトを分岐して実行
	private Action m_tresureOpenEffect;

	// コインの情報を一時的に格納
	private long m_nowCoin = 0;
	/// <summary>
	/// m_getCoin is the amount gained in this result; it comes from the scene's GetCoin.
	/// </summary>
	private long m_getCoin = 0;
	private long m_resultCoin = 0;
	//コインが最大値(99,999,999を上回っていないか)
	private bool m_coinOverFlag = false;

	//クエストクリア画面用サウンド
	private AppCueSheet m_appCueSheetResult;

	//初期化
	public void Init()
	{
		// Holds the result cue sheet; coinEffect plays and stops cue "1" on it.
		m_appCueSheetResult = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( SysSound.GeResultSe().cueSheetName );

		//宝箱の開くエフェクトのディクショナリーの初期化
		m_tresureOpenEffectList = new Dictionary<int, Action>();

		//現在所持しているコイン
		m_nowCoin = AppScene<AppSceneOutingMain>.Instance.digestDataInfo.ResultInfo.CurrentCoin;
		//リザルトを行いたいコインの獲得値
		m_getCoin = AppScene<AppSceneOutingMain>.Instance.GetCoin;
		//報酬画面で表示するコイン
		m_resultCoin = m_nowCoin + m_getCoin;

		//コインが一杯か
		if (SysUser.Instance.u_status.coin == m_nowCoin)
		{
			// Set only when the user's stored coin equals CurrentCoin from the result info. In
			// that case the count-up is skipped and only the gained figure is recoloured.
			m_coinOverFlag = true;
		}

		// 獲得Cの演出を再生しないので予め非表示
		m_ctrlCoin.m_numPlusCoin.SetActive(false);

		// 現在所持しているコインをスプライトへセット
		setCoinSprite( m_ctrlCoin.m_numCoin, m_nowCoin);

		//ドロップ情報反映
		setTresure();

		// Same chain as the other result screen: step no plays "Change", then runs step no+1;
		// after the last step, or when there are no drops, m_finishDel runs.
		for( int i = AppScene<AppSceneOutingMain>.Instance.TresureCount - 1; i >= 0; i-- )
		{
			int no = i;

			Action action = () =>
			{
				//宝箱が開いたら
				if( !m_resultEffectSkipFlag )
				{
					m_resultDropList[ no ].PlayAnime( "Change", ( obj ) =>
					{
						Action a;
						
						if( m_tresureOpenEffectList.TryGetValue( no + 1, out a ) )
						{
							a();
						}
						else
						{
							m_finishDel();
						}
					} );
				}
			};

			m_tresureOpenEffectList.Add( i, action );
		}

		Action firstAction;

		if( m_tresureOpenEffectList.TryGetValue( 0, out firstAction ) )
		{
			m_tresureOpenEffect = firstAction;
		}
		else
		{
			m_tresureOpenEffect = () =>
			{
				m_finishDel();
			};
		}
	}

	//再生
	public void In( Action finishDel_ )
	{
		// Clearing the tap delegate here keeps a later tap from calling touchScreenAction, and
		// with it the callback, again.
		m_finishDel = () =>
		{
			AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
			AppScene<AppSceneOutingMain>.Instance.TapAreaEnable( false );
			finishDel_();
		}
		;

		AnimatorHelper.Get( m_resultAnimator ).Play( "In", ( go_ ) =>
		{
			// Taps are accepted only after the "In" animation ends, and from then on each tap
			// plays the click sound before skipping.
			AppScene<AppSceneOutingMain>.Instance.TapAreaEnable( true );
			AppScene<AppSceneOutingMain>.Instance.TapAreaDel = () =>
			{
				// クリックしたらＳＥが鳴るように(共通ダイアログと同じ)
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				touchScreenAction();
			};

			StartCoroutine( coResultEffect() );
		} );
	}

	private IEnumerator coResultEffect()
	{
		// A tap during this one-second wait sets the skip flag, and both later stages are then
		// left out.
		yield return new WaitForSeconds( 1.0f );

		if( !m_resultEffectSkipFlag )
		{
			// 演出表示する場合は最初に0を設定
			m_ctrlCoin.m_numPlusCoin.SetActive( true );
			// The gained amount appears first; coinEffect then counts it down while the total
			// counts up.
			setCoinSprite( m_ctrlCoin.m_numPlusCoin, m_getCoin );

			//コインに一杯感があれば
			if (m_coinOverFlag)
			{
				//フォントの色を変えてリザルト表示
				changeCoinColorIndex();
			}
			else
			{
				//コイン獲得演出
				yield return StartCoroutine(coinEffect());
			}
		}

		// Checked again because a tap can land during coinEffect. After a skip, the drop chain
		// never starts.
		if( !m_resultEffectSkipFlag )
		{
			yield return new WaitForSeconds( 0.2f );
	
			m_tresureOpenEffect();
		}

		yield return true;
	}

	// コインの獲得演出
	private IEnumerator coinEffect()
	{
		yield return new WaitForSeconds( 0.5f );

		// 変化にかかる時間
		float _time = 1.5f;
		//経過時間
		float _timeCurrent = 0.0f;

		//クエストクリア画面のＳＥ
		m_appCueSheetResult.playSe( "1" , null );

		// Each frame the elapsed time is clamped to 1.5 s and the amount is lerped. Example:
		// getCoin 300 at 0.75 s gives 150, so the total shows now+150 and the gained figure shows
		// 150.
		while( true )
		{
			// 経過時間
			_timeCurrent = Mathf.Min( _timeCurrent + AppTime.deltaTime, _time );
			//経過時間の割合で数値を算出
			long _updateValue = ( _timeCurrent >= _time ) ? m_getCoin : ( long )Mathf.Lerp( 0, m_getCoin, _timeCurrent / _time );

			//減算と加算を用意
			long _minus = m_getCoin - _updateValue;
			long _plus = m_nowCoin + _updateValue;

			//タップでスキップされたら
			if( m_resultEffectSkipFlag )
			{
				// Breaks before drawing, so the values touchScreenAction wrote are not
				// overwritten.
				break;
			}

			//表示用の2つのテキストを変更
			setCoinSprite(m_ctrlCoin.m_numCoin, _plus);
			setCoinSprite(m_ctrlCoin.m_numPlusCoin, _minus);

			if( _updateValue >= m_getCoin )
			{
				//自然にカウントが終わればフォントの色を変えて終了
				changeCoinColorIndex();
				break;
			}
			else
			{
				//まだカウント中
				yield return false;
			}
		}

		// コインの獲得演出が終わったらＳＥを止めて
		m_appCueSheetResult.stop( "1",false );
		// 終了
		yield return true;
	}

	// クリックでダイアログの演出をスキップ
	private void touchScreenAction()
	{
		// Draws the final values and sets every drop to "After". The callback runs whatever the
		// outcome of this check.
		if (!m_resultEffectEndFlag)
		{
			m_resultEffectSkipFlag = true;
	
			m_ctrlCoin.m_numPlusCoin.SetActive( true );
			//コインに一杯感があるか
			if (m_coinOverFlag)
			{
				//獲得コインをそのまま設定
				setCoinSprite(m_ctrlCoin.m_numPlusCoin, m_getCoin);
			}
			else
			{
				//カウントダウン用を0。表示用に所持コイン+獲得するコイン
				setCoinSprite(m_ctrlCoin.m_numPlusCoin, 0);
				// Both figures are given their end state: the gained figure reads 0 and the total
				// reads current plus gained.
				setCoinSprite(m_ctrlCoin.m_numCoin, m_nowCoin + m_getCoin);
			}

			for( int i = 0; i < AppScene<AppSceneOutingMain>.Instance.TresureCount; i++ )
			{
				m_resultDropList[ i ].PlayAnime( "After" );
			}

			//色を変える
			changeCoinColorIndex();
		}

		m_finishDel();
	}

	private void setTresure()
	{
		//ドロップ情報反映
		for( int i = 0; i < 5; i++ )
		{
			// Only the first TresureCount of the five slots get data; the rest are hidden. Item
			// types not listed in the switch keep their slot without data.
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
	}

	//コインのフォントの色を変更
	private void changeCoinColorIndex()
	{
		// Index 1 of the colour container on the gained figure marks the count as finished.
		m_ctrlCoin.m_numPlusCoin.SetColorContainer( 1 );
	}

	#region コインの表記
	//リザルトに表示するコインの設定
	//引数：表示したいコインの数
	private void setCoinSprite(CtrlCoin.NumCoin numCoin_, long coin_)
	{
		// Draws a number with one digit sprite per character, named "Num_Coin_" plus the digit.
		// Example: 1234567 has 7 characters, so two commas are shown. With an 8-slot list, slot 6
		// gets '1' and slot 0 gets '7'; slot 7 is hidden.
		char[] coinArray = coin_.ToString().ToCharArray();

		int coinArrayLength = coinArray.Length;
		int tempCommaCount = 0;

		int commaLength = numCoin_.m_commaList.Length;
		int numLength = numCoin_.m_numList.Length;

		//カンマ用の数を計算
		if (coinArrayLength >= 4)
		{
			tempCommaCount++;
		}
		if (coinArrayLength >= 7)
		{
			tempCommaCount++;
		}
		if (coinArrayLength >= 10)
		{
			tempCommaCount++;
		}
		
		//カンマ用の配列
		for(int i = 0; i < commaLength; i++)
		{
			if (i < tempCommaCount)
			{
				numCoin_.SetActiveComma( i, true );
			}
			else
			{
				numCoin_.SetActiveComma( i, false );
			}
		}

		int coinIndex = 0;
		int numIndex = numLength - 1;
		
		//数値用の配列
		for (int i = numIndex; i >= 0; i--)
		{
			//所持しているコインよりもIndexが少ない（桁数以下）なら数値を割り当てる
			if (i < coinArrayLength)
			{
				numCoin_.SetActiveNum( i, true );
				numCoin_.SetSpriteName( i, "Num_Coin_" + coinArray[ coinIndex ] );
				coinIndex++;
			}
			else
			{
				numCoin_.SetActiveNum( i, false );
			}
		}

		// Reposition runs after all slots are toggled, so the table lays out only the active
		// sprites.
		numCoin_.Reposition();
	}
	#endregion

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
			// Stopping first lets a drop move from "Change" to "After" right away when a tap
			// skips.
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
	}
}
