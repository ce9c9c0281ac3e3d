/*
 * Test harness that runs a performance for one theater ID and a list of SD characters. Awake adds
 * the flux, time and collider components. Start fades the screen, runs Init, and resumes playback
 * once the fade-out completes. Init waits for the app managers, loads the performance data, wires
 * up the UI, then starts playback and pauses it at once. Update drives a small state machine that
 * shows the UI when the show starts playing and hides it when the show finishes.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Performanceテストメインクラス
/// </summary>
public class PerformanceTestMain : MonoBehaviour
{
	/// <summary>
	/// キャラクタ
	/// </summary>
	[Serializable]
	public class Charactor
	{
		/// <summary>
		/// キャラクタID
		/// </summary>
		[Header("キャラクタID")]
		public int charactorId;
		/// <summary>
		/// SDバリエーションNo
		/// </summary>
		[Header("SDバリエーションNo")]
		public int variationNo;
	}

	/// <summary>
	/// 観劇ID
	/// </summary>
	[SerializeField]
	[Header("観劇ID")]
	private int theaterId;

	/// <summary>
	/// SDキャラクタ
	/// </summary>
	[SerializeField]
	[Header("SDキャラクタ")]
	private Charactor[] m_charactors;

	/// <summary>
	/// 演出用データ管理
	/// </summary>
	private PerformanceDataManager m_manager;

	/// <summary>
	/// タグ
	/// </summary>
	private const string TagName = "Test";

	/// <summary>
	/// プロシージャ
	/// </summary>
	private Procedure m_proc;

	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake()
	{
		gameObject.AddComponent<PerformanceFluxManager>();
		gameObject.AddComponent<PerformanceTimeManager>();
		gameObject.AddComponent<AppUICollider>();

		m_proc = new Procedure();
		m_proc.Func = null;
	}

	/// <summary>
	/// 開始
	/// </summary>
	private void Start()
	{
		AppFade.FadeOn();
		StartCoroutine(Init(() =>
		{
			MonoSingleton<PerformanceFluxManager>.Instance.Resume();
		}));
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="finish_">コールバック</param>
	/// <returns>コルーチン</returns>
	private IEnumerator Init(Action finish_)
	{
		// Each loop yields one frame until that manager's singleton exists, and the six checks run
		// in order, so Init only continues once all six are present.
		while (MonoSingleton<AppUIManager>.Instance == null)
		{
			yield return false;
		}
		while (MonoSingleton<AppPanelManager>.Instance == null)
		{
			yield return false;
		}
		while (MonoSingleton<AppCameraManager>.Instance == null)
		{
			yield return false;
		}
		while (MonoSingleton<AppResourceManager>.Instance == null)
		{
			yield return false;
		}
		while (MonoSingleton<AppCueSheetManager>.Instance == null)
		{
			yield return false;
		}
		while (MonoSingleton<AppSaveDataManager>.Instance == null)
		{
			yield return false;
		}

		m_manager = new PerformanceDataManager(theaterId, m_charactors, gameObject, TagName);

		// initUIEvent takes its time label from m_manager.Load.Main, so this load has to finish
		// first.
		yield return StartCoroutine(m_manager.Load.Setting());

		initUIEvent();

		MonoSingleton<PerformanceFluxManager>.Instance.Play(() =>
		{
		});
		// Playback is paused right after Play, and the Resume in Start's callback only runs after
		// the fade-out has finished.
		MonoSingleton<PerformanceFluxManager>.Instance.Pause();

		AppFade.FadeOut(finish_);
	}

	/// <summary>
	/// 初期化
	/// </summary>
	private void initUIEvent()
	{
		MonoSingleton<AppUICollider>.Instance.Create(TagName);
		MonoSingleton<PerformanceFluxManager>.Instance.SetPerformanceTimeEvent(
			MonoSingleton<PerformanceTimeManager>.Instance.SetLength);
		MonoSingleton<PerformanceTimeManager>.Instance.TargetLabel(m_manager.Load.Main.Ui.top.time.label);
		// This runs each frame while the UI is shown and pushes the current time to the label;
		// when the show finishes it hides the UI and clears Func, which ends the cycle.
		Action uiOut = () =>
		{
			MonoSingleton<PerformanceTimeManager>.Instance.UIUpdate(MonoSingleton<PerformanceFluxManager>.Instance.CurrentTime);

			if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowFinished)
			{
				m_manager.Load.Main.Ui.Out();
				m_proc.Func = null;
			}
		};
		// This waits until the show is playing, then shows the UI and hands over to uiOut.
		Action uiIn = () =>
		{
			if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowPlaying)
			{
				m_manager.Load.Main.Ui.In();
				m_proc.Func = uiOut;
			}
		};
		m_proc.Func = uiIn;
	}

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		m_proc.Update();
	}
}
