/*
 * Animates the card level part. Init reads the levels before and after the camp and the maximum,
 * converts each level to a gauge fill, and shows the starting level. OnStart fills the gauge a
 * little each frame and levels up and empties it whenever it is full. It stops when both the
 * target level and the target fill are reached, or when the level hits the maximum. TapSkip jumps
 * straight to the final fill and level label.
 */
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using UnityEngine;

/// <summary>
/// 解放リザルト要素　レベルアップ
/// </summary>
public class DigestMainCampResultCtrlModeItemLevel : DigestMainCampResultCtrlModeItemBase
{
	/// <summary>ゲージ情報</summary>
	[SerializeField]
	private Gauge m_gauge;

	/// <summary>レベル情報</summary>
	private DigestMainCampResultCtrlModeItemBase.Level m_level;

	/// <summary>SE</summary>
	private AppCueSheet m_appCueSheet;

	/// <summary>
	/// 初期化
	/// </summary>
	public override void Init()
	{
		m_appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( SysSound.GeResultSe().cueSheetName );

		int _id = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId;
		UEventTrainingCardObject _trainingCardObjectBefore = AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.beforeCardObject;
		UEventTrainingCardObject _trainingCardObject = SysUser.GetEventTrainingCardObject(_id);
		int _lvBefore = _trainingCardObjectBefore.card_level;
		int _lvAfter = _trainingCardObject.card_level;
		int _mLvMax = SysMaster.GetEventCardMaxLevel(_id);

		float _happening = SysUser.Get_TRA_Level_fillAmount(_lvBefore, _mLvMax, _id, _trainingCardObjectBefore);
		float _fillAmount = SysUser.Get_TRA_Level_fillAmount(_lvAfter, _mLvMax, _id, _trainingCardObject);

		// m_level must exist before SetLevelLabelText runs, because the label text also reads
		// LevelMax.
		m_level = new DigestMainCampResultCtrlModeItemBase.Level();
		m_level.Init(_lvBefore, _lvAfter, _mLvMax);
		m_level.SetLabelAction(SetLevelLabelText);

		m_gauge.Init(_happening, _fillAmount);

		string _label2text = SysUser.Get_TRA_Level_string_Digest(_lvAfter, _mLvMax, _id, _trainingCardObject);
		SetLabelText(_label2text);

		//レベル値初期化
		SetLevelLabelText(m_level.LevelCurrent);
	}

	/// <summary>
	/// 演出開始
	/// </summary>
	public override System.Collections.IEnumerator OnStart(System.Action finishDel_)
	{
		while (true)
		{
			// The level check keeps the loop going when the gauge passes the target fill before
			// the target level is reached. For example, before 3 at 0.6 and after 4 at 0.25: the
			// gauge first runs to 1, levels up to 4, restarts at 0 and stops once it reaches 0.25.
			if ((m_level.IsFinish && m_gauge.IsFinish) || m_level.IsMax)
			{
				break;
			}

			m_gauge.Add();

			if (m_gauge.IsMax)
			{
				m_level.LevelUp();
				m_appCueSheet.playSe( "3" );

				// Any overshoot above 1 from the last frame is dropped.
				m_gauge.Reset();
			}

			yield return false;
		}

		//終了デリゲートコール
		finishDel_();

		yield return true;
	}

	/// <summary>
	/// タップスキップ
	/// </summary>
	public override void TapSkip()
	{
		m_gauge.TapSkip();
		SetLevelLabelText(m_level.LevelAfter);
	}

	/// <summary>
	/// レベルのラベルセット
	/// </summary>
	public void SetLevelLabelText(int level_)
	{
		SetLabelLevel(AppScene<AppSceneDigestMain>.Instance.StringData.DigestCamp.DialogCardLevel(level_, m_level.LevelMax));
	}

	/// <summary>
	/// ゲージ情報
	/// </summary>
	[System.Serializable]
	public class Gauge
	{
		/// <summary>経験値ゲージ</summary>
		[SerializeField]
		private UISprite m_expGauge;
		/// <summary>終了ゲージ地点</summary>
		private float m_gaugeFinish;
		/// <summary>ゲージ速度</summary>
		private float m_speed = 1f;

		/// <summary>ゲージ値</summary>
		private float m_fillAmount { get { return m_expGauge.fillAmount; } set { m_expGauge.fillAmount = value; } }

		/// <summary>終了判定</summary>
		public bool IsFinish { get { return m_fillAmount >= m_gaugeFinish; } }
		/// <summary>最大判定</summary>
		public bool IsMax { get { return m_fillAmount >= 1f; } }

		/// <summary>
		/// 初期化
		/// </summary>
		public void Init(float gaugeStart_, float gaugeFinish_)
		{
			Set(gaugeStart_);
			this.m_gaugeFinish = gaugeFinish_;
		}

		/// <summary>
		/// セット
		/// </summary>
		public void Set(float fillAmount_)
		{
			m_fillAmount = fillAmount_;
		}

		/// <summary>
		/// 増やす
		/// </summary>
		public void Add()
		{
			// With m_speed at 1, an empty gauge fills in one second of AppTime.
			m_fillAmount += m_speed * AppTime.deltaTime;
		}

		/// <summary>
		/// リセット
		/// </summary>
		public void Reset()
		{
			Set(0f);
		}

		/// <summary>
		/// スキップ
		/// </summary>
		public void TapSkip()
		{
			m_fillAmount = m_gaugeFinish;
		}
	}
}
