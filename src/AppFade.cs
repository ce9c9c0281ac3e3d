using UnityEngine;
/// <summary>
/// フェード機能
/// </summary>
public class AppFade : MonoSingleton<AppFade> {
	/// <summary>
	/// フェードタイプ
	/// </summary>
	public enum FadeType {
		Off,
		On,
		Out,
		In
	}

	[SerializeField]
	private Animator m_animator		= null;					// アニメータ
	[SerializeField]
	private GameObject m_root		= null;					// フェードに使うエフェクトのルート

	//============================================
	// メンバ変数
	//============================================
	private FadeType m_fadeType		= FadeType.Off;         // フェード状態

	/// <summary>
	/// 初期化
	/// </summary>
	protected override void onAwake() {
		// Hidden at start to match the initial Off state.
		m_root.SetActive(false);
	}

	/// <summary>
	/// 強制的にフェードオン
	/// </summary>
	private void fadeOn() {
		// Jumps straight to the held On pose, with no transition.
		m_fadeType = FadeType.On;
		m_root.SetActive(true);
		AnimatorHelper animator = AnimatorHelper.Get(m_animator);
		animator.Stop();
		animator.Play("On");
	}

	/// <summary>
	/// 強制的にフェードオフ
	/// </summary>
	private void fadeOff() {
		m_fadeType = FadeType.Off;
		m_root.SetActive(false);
		AnimatorHelper animator = AnimatorHelper.Get(m_animator);
		animator.Stop();
		animator.Play("Off");
	}

	/// <summary>
	/// フェードインする
	/// </summary>
	/// <param name="finishedDel">終了時のコールバック</param>
	private void fadeIn(System.Action finishedDel) {
		// その時点で開始
		m_fadeType = FadeType.In;
		// The state becomes In before the clip starts, so IsDone reads false from this call
		// onward.
		m_root.SetActive(true);
		AnimatorHelper.Get(m_animator).Play("In", (go)=> {
			// 終了したら、終了のコールバックを呼ぶ
			if(finishedDel != null) {
				// Runs before fadeOn, so inside the callback the state is still In and IsDone
				// still reads false.
				finishedDel();
			}
			// フェードオンにする
			fadeOn();
		});
	}

	/// <summary>
	/// フェードアウトする
	/// </summary>
	/// <param name="finishedDel">終了時のコールバック</param>
	private void fadeOut(System.Action finishedDel) {
		// その時点で開始
		m_fadeType = FadeType.Out;
		m_root.SetActive(true);
		AnimatorHelper.Get(m_animator).Play("Out", (go)=> {
			// 終了したら、終了のコールバックを呼ぶ
			if(finishedDel != null) {
				// Same order as fadeIn: the callback still sees state Out, and the root is hidden
				// only after it returns.
				finishedDel();
			}
			// フェードを終了する
			fadeOff();
		});
	}



	//============================================
	// プロパティ
	//============================================
	/// <summary>
	/// フェード実行中かチェック
	/// </summary>
	public static bool IsFade {
		// Also true in the held On state, not only during In and Out; only Off counts as no fade.
		get { return Instance.m_fadeType != FadeType.Off; }
	}

	/// <summary>
	/// フェード実行完了をチェック
	/// </summary>
	public static bool IsDone {
		// True in the two resting states, Off and On. False while an In or Out clip is running.
		get { return Instance.m_fadeType == FadeType.Off || Instance.m_fadeType == FadeType.On; }
	}


	/// <summary>
	/// 外側からのフェードイン
	/// </summary>
	/// <param name="finishedDel">終了時のコールバック</param>
	public static void FadeIn(System.Action finishedDel=null) {
		Instance.fadeIn(finishedDel);
	}

	/// <summary>
	/// 外側からのフェードアウト
	/// </summary>
	/// <param name="finishedDel">終了時のコールバック</param>
	public static void FadeOut(System.Action finishedDel=null) {
		Instance.fadeOut(finishedDel);
	}

	/// <summary>
	/// 外側からのフェードオン
	/// </summary>
	public static void FadeOn() {
		Instance.fadeOn();
	}

	/// <summary>
	/// 外側からのフェードオフ
	/// </summary>
	public static void FadeOff() {
		Instance.fadeOff();
	}
}
