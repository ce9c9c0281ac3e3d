/*
 * Shows the score result. Start sets a percentage gauge from the score held before this play
 * against the needed score and works out the target after adding the gained score. In arms the
 * touch screen and plays Result_In, after which two coroutines run side by side. setGage moves the
 * gauge to the target over 1.5 seconds, while setResultScoreSprite rolls random digits for 1.5
 * seconds, shows the gained score and calls the finish delegate. A tap sets m_touchFlag, which
 * makes both jump to their final values.
 */
using Comm.Core.Api.GenericObjects.Master.MProgramPerformance;
using System;
using System.Diagnostics;
using UnityEngine;

public class DigestResultMain : MonoBehaviour
{
	[SerializeField]
	private UISprite m_gage; // ゲージ
	[SerializeField]
	private UILabel m_gageValue; // ゲージの数値
	[SerializeField]
	private UILabel m_gageValueSdw; // ゲージの数値
	[SerializeField]
	private UILabel m_labelPerformance; // パフォーマンス

	[SerializeField]
	private GameObject[] m_ctrlDigit; // 桁制御
	[SerializeField]
	private UISprite[] m_digit; // 数値スプライト

	[SerializeField]
	private Animator m_resultAnimator;  //リザルトアニメ―タ―

	private Action m_finishDel;

	// ゲージ変数
	private float _gageFill; // fill値
	private int _gageValue; // 数値
	private float _gageFillMax; // fill最大値
	private int _gageValueMax; // 数値最大値
	/// <summary>
	/// The per-frame fill and value between the start and the target, written by setGage.
	/// </summary>
	private float _gageFillUpdate; // fill最大値
	private int _gageValueUpdate; // 数値最大値
	private const float m_gageTime = 1.5f;

	/// <summary>
	/// Set by the tap handler from In and polled by both coroutines; nothing in this class clears
	/// it.
	/// </summary>
	private bool m_touchFlag;

	private const float m_spriteTime = 1.5f;
	const int m_scoreNumLimit = 9; //表示桁数のMax値

	void Start()
	{
		// ゲージ設定
		_gageFill = (float)AppScene<AppSceneDigestMain>.Instance.nowScore / ((float)AppScene<AppSceneDigestMain>.Instance.needScore * 1f);
		if (_gageFill > 1f)
		{
			_gageFill = 1f;
		}
		m_gage.fillAmount = _gageFill;
		_gageValue = (int)(_gageFill * 100f);
		if (_gageValue > 100)
		{
			_gageFill = 100f;
		}
		m_gageValue.text = Sys.GetFixedString( m_gageValue , _gageValue );
		m_gageValueSdw.text = Sys.GetFixedString( m_gageValueSdw , _gageValue );

		long getScore = (long)new ProtectionSorceryDouble(AppScene<AppSceneDigestMain>.Instance.getScore).Summon();

		// With getScore 500 the target is 800 / 1000, so the fill is 0.8 and the value 80; the two
		// are capped at 1 and 100.
		_gageFillMax = ((long)getScore + AppScene<AppSceneDigestMain>.Instance.nowScore) / ((float)AppScene<AppSceneDigestMain>.Instance.needScore * 1f);
		_gageValueMax = (int)(_gageFillMax * 100f);
		if (_gageFillMax > 1f)
		{
			_gageFillMax = 1f;
		}
		if (_gageValueMax > 100)
		{
			_gageValueMax = 100;
		}

		//終演表示
		MProgramPerformanceObject _performance = SysMaster.GetProgramPerformanceObject(AppScene<AppSceneDigestMain>.Instance.programId, AppScene<AppSceneDigestMain>.Instance.performanceId);
		m_labelPerformance.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Performance, _performance.performance_name_id);
	}

	/// <summary>
	/// ゲージセット
	/// </summary>
	public void In(Action finishDel_)
	{
		// The handler is attached now, but the collider is enabled only when Result_In finishes.
		UIEventListener.Get(AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.gameObject).onClick = (go_) =>
		{
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			m_touchFlag = true;
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = false;
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(() => { });
		};

		m_finishDel = finishDel_;

		AnimatorHelper Animator = AnimatorHelper.Get(m_resultAnimator);

		Animator.Stop();
		Animator.Play("Result_In", (go) =>
		{
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = true;

			StartCoroutine(setResultScoreSprite());

			StartCoroutine(setGage());
		}, null);
	}

	/// <summary>
	/// ゲージセット
	/// </summary>
	private System.Collections.IEnumerator setGage()
	{
		float _timeCurrent = 0f;

		// SE再生
		AppCueSheet m_appCueSheetDigest = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( SysSound.GetDigestSe().cueSheetName );
		m_appCueSheetDigest.playSe( "se_Digest07" );

		while (true)
		{
			if (m_touchFlag)
			{
				m_gage.fillAmount = _gageFillMax;
				m_gageValue.text = Sys.GetFixedString( m_gageValue , _gageValueMax );
				m_gageValueSdw.text = Sys.GetFixedString( m_gageValueSdw , _gageValueMax );
				break;
			}

			_timeCurrent += AppTime.deltaTime;
			if (m_gageTime < _timeCurrent)
			{
				_timeCurrent = m_gageTime;
			}
			// Mathf.Lerp clamps its factor and _timeCurrent is capped at 1.5, so the last step
			// lands exactly on _gageFillMax and ends the loop; halfway through, the example gives
			// a fill of 0.55 and a value of 55.
			_gageFillUpdate = Mathf.Lerp(_gageFill, _gageFillMax, _timeCurrent / m_gageTime);
			_gageValueUpdate = (int)Mathf.Lerp(_gageValue, _gageValueMax, _timeCurrent / m_gageTime);
			m_gage.fillAmount = _gageFillUpdate;
			m_gageValue.text = Sys.GetFixedString( m_gageValue , _gageValueUpdate );
			m_gageValueSdw.text = Sys.GetFixedString( m_gageValueSdw , _gageValueUpdate );

			if (_gageFillUpdate >= _gageFillMax)
			{
				break;
			}
			yield return false;
		}

		m_appCueSheetDigest.stop( "se_Digest07" , false );

		yield return true;
	}

	/// <summary>
	/// ドラムセット討伐成否
	/// </summary>
	private System.Collections.IEnumerator setResultScoreSprite()
	{
		// Ten names, Digest_0 to Digest_9, indexed by digit value.
		string[] spriteNameList = new string[m_scoreNumLimit + 1];
		for (uint idx = 0; idx <= m_scoreNumLimit; ++idx)
		{
			spriteNameList[idx] = "Digest_" + idx;
		}

		int from = 0;
		int toDefault = 999999999;
		Stopwatch m_stopwatch = new Stopwatch();
		m_stopwatch.Start();
		System.Random _rdm = new System.Random(DateTime.Now.Millisecond);
		// The roll uses real elapsed time from the stopwatch, while setGage uses
		// AppTime.deltaTime.
		while (m_stopwatch.Elapsed.TotalSeconds < m_spriteTime)
		{
			if (m_touchFlag) break;

			// Random.Next with these bounds returns at most 999999998, so each rolled number fits
			// the nine digit slots.
			int _tmp = _rdm.Next(from, toDefault);
			ProtectionSorceryDouble _num = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(_tmp));
			numVisibled(_num.OutputCrypted(), m_scoreNumLimit, spriteNameList, ref m_digit, ref m_ctrlDigit);
			yield return false;
		}

		m_stopwatch.Stop();
		m_stopwatch.Reset();

		numVisibled(AppScene<AppSceneDigestMain>.Instance.getScore, m_scoreNumLimit, spriteNameList, ref m_digit, ref m_ctrlDigit);

		// The finish delegate is called here, not from setGage.
		m_finishDel();

		yield return true;
	}

	/// <summary>
	/// 数値変更による表示制御
	/// </summary>
	/// <param name="number_">総数</param>
	/// <param name="dig_">桁</param>
	/// <param name="spriteArray_">スプライト名一覧</param>
	/// <param name="sprite_">スプライト</param>
	/// <param name="spriteParent_">スプライト表示制御親</param>
	private void numVisibled(long number_, int dig_, string[] spriteArray_, ref UISprite[] sprite_, ref GameObject[] spriteParent_)
	{
		long _num = 0;
		long _sub = 0;
		int _dim = 0;
		int _idx10 = 0;

		// 暗号化を解除した文字列
		long result = (long)new ProtectionSorceryDouble(number_).Summon();
		char[] arrayNumberChara = result.ToString().ToCharArray();
		int arrayNumberCharaCount = arrayNumberChara.Length;
		// Slots are filled from the highest, index 8, downward. Slots beyond the number's length
		// are hidden, and each shown slot gets the remainder divided by its power of ten. For
		// 4705, slots 8 to 4 are hidden, then digits 4, 7, 0 and 5 go to slots 3 to 0 as _sub
		// grows to 4000, 4700, 4700 and 4705.
		for (int idx = dig_; idx>0; --idx)
		{
			_dim = idx - 1;
			if (idx > arrayNumberCharaCount)
			{
				spriteParent_[_dim].SetActive(false);
			}
			else
			{
				// 変換
				_idx10 = GetIdxTo10(idx);

				// 繰り上げ
				_num = (result - _sub) / _idx10;
				// 繰り上げ分を減算
				_sub += _num * _idx10;

				// スプライト名表記変更
				sprite_[_dim].spriteName = spriteArray_[_num];
				spriteParent_[_dim].SetActive(true);
			}
		}
	}

	// 数値の加算のための10倍値を取得
	private int GetIdxTo10(int idx_)
	{
		// Returns 10 to the power idx_ − 1 for 2 to 10, so 4 gives 1000; 1 and any other value
		// give 1.
		int _idx10 = 1;
		if (idx_ == 2)
		{
			_idx10 = 10;
		}
		else if (idx_ == 3)
		{
			_idx10 = 100;
		}
		else if (idx_ == 4)
		{
			_idx10 = 1000;
		}
		else if (idx_ == 5)
		{
			_idx10 = 10000;
		}
		else if (idx_ == 6)
		{
			_idx10 = 100000;
		}
		else if (idx_ == 7)
		{
			_idx10 = 1000000;
		}
		else if (idx_ == 8)
		{
			_idx10 = 10000000;
		}
		else if (idx_ == 9)
		{
			_idx10 = 100000000;
		}
		else if (idx_ == 10)
		{
			_idx10 = 1000000000;
		}

		return _idx10;
	}
}
