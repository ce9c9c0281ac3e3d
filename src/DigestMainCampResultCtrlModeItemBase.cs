/*
 * Base for the level and skill parts of the camp result. Each subclass sets its labels in Init,
 * animates in the OnStart coroutine and calls the finish delegate when done, and TapSkip jumps to
 * the end state. Finish then plays the In animation of the second label. The nested Level class
 * counts up from its start value toward a target and passes each new value to a label callback.
 */
using UnityEngine;

/// <summary>
/// 解放リザルト要素
/// </summary>
public abstract class DigestMainCampResultCtrlModeItemBase : MonoBehaviour
{
	/// <summary>レベルラベル</summary>
	[SerializeField]
	private UILabel m_labelLevelNum;
	/// <summary>タップで表示されたラベル2のアニメ</summary>
	[SerializeField]
	private CtrlText m_ctrlText02;

	/// <summary>初期化</summary>
	public abstract void Init();
	/// <summary>演出開始</summary>
	public abstract System.Collections.IEnumerator OnStart(System.Action finishDel);
	/// <summary>タップスキップ</summary>
	public abstract void TapSkip();

	/// <summary>
	/// 終了
	/// </summary>
	public virtual void Finish()
	{
		m_ctrlText02.In();
	}

	/// <summary>
	/// ラベル2のテキスト設定
	/// </summary>
	public void SetLabelText(string labelText_)
	{
		// The text is set without replaying its animation; Finish plays it.
		m_ctrlText02.Setlabel(labelText_);
	}

	/// <summary>
	/// レベルラベル設定
	/// </summary>
	/// <param name="labelLevel_">レベルのラベル</param>
	public void SetLabelLevel(string labelLevel_)
	{
		m_labelLevelNum.text = labelLevel_;
	}

	/// <summary>
	/// テキスト制御アニメ込
	/// </summary>
	[System.Serializable]
	public class CtrlText
	{
		/// <summary>アニメ―タ―</summary>
		[SerializeField]
		private Animator m_animator;
		/// <summary>ラベル</summary>
		[SerializeField]
		private UILabel m_label;

		/// <summary>ラベルテキスト設定</summary>
		public void Setlabel(string label_)
		{
			m_label.text = label_;
		}

		/// <summary>
		/// 入場アニメ
		/// </summary>
		public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
		{
			AnimatorHelper _animator = AnimatorHelper.Get(m_animator);
			_animator.Stop();
			_animator.Play("In", finishDel, updateDel);
		}
	}

	/// <summary>
	/// レベル情報
	/// </summary>
	public class Level
	{
		/// <summary>更新前レベル値</summary>
		private int m_levelBefore;
		/// <summary>更新後レベル値</summary>
		private int m_levelAfter;
		/// <summary>レベル最大値</summary>
		private int m_levelMax;
		/// <summary>レベルラベルをセットするデリゲートメソッド</summary>
		private System.Action<int> setLabelAction;

		/// <summary>レベル最大値</summary>
		public int LevelMax { get { return m_levelMax; } }
		/// <summary>更新後レベル値</summary>
		public int LevelAfter { get { return m_levelAfter; } }
		/// <summary>現在のレベル</summary>
		public int LevelCurrent { get { return m_levelBefore; } }

		/// <summary>終了判定</summary>
		public bool IsFinish { get { return m_levelBefore >= m_levelAfter; } }
		/// <summary>最大値判定</summary>
		public bool IsMax { get { return m_levelBefore >= m_levelMax; } }

		/// <summary>初期化</summary>
		public void Init(int before_, int after_, int max_)
		{
			m_levelBefore = before_;
			m_levelAfter = after_;
			m_levelMax = max_;
		}

		/// <summary>レベルラベルのデリゲートメソッド登録</summary>
		public void SetLabelAction(System.Action<int> setLabelAction_)
		{
			this.setLabelAction = setLabelAction_;
		}

		/// <summary>
		/// レベルアップ
		/// </summary>
		public void LevelUp()
		{
			// The label callback receives the new value and is skipped when none was registered.
			++m_levelBefore;
			if (setLabelAction != null)
			{
				setLabelAction(m_levelBefore);
			}
		}
	}
}
