/*
 * Shows the event point and vote result dialog. OnInit stores the finish delegate and prepares two
 * DigestMainResultPoint displays and the item display from the scene's event and vote data.
 * OnStart plays the In animation, then opens the shared touch screen and runs onEffectStart, which
 * counts up points and votes together and then the items. A tap on the touch screen stops that
 * coroutine, skips all three displays and calls the finish delegate.
 */
using System;
using UnityEngine;

/// <summary>
/// リザルト　敵への叫びダイアログ
/// </summary>
public class DigestMainResultYell : MonoBehaviour
{
	[SerializeField]
	private DigestMainResultPoint m_digestMainResultPoint;
	[SerializeField]
	private DigestMainResultPoint m_digestMainResultYell;
	[SerializeField]
	private DigestMainResultItem m_digestMainResultItem;
	[SerializeField]
	private Animator m_resultAnimator;

	private Action m_finishDel;

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="finishDel">終了デリゲート</param>
	public void OnInit(Action finishDel)
	{
		m_finishDel = finishDel;

		AppCueSheet appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GeResultSe().cueSheetName);

		long _ptCurrent = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointBefore;
		long _ptGet = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointGet;
		long _ptAfter = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventPointAfter;
		long _vtCurrent = AppScene<AppSceneDigestMain>.Instance.Info.Vote.EventInfo.eventVoteBefore;
		long _vtGet = AppScene<AppSceneDigestMain>.Instance.Info.Vote.EventInfo.eventVoteGet;
		long _vtAfter = AppScene<AppSceneDigestMain>.Instance.Info.Vote.EventInfo.eventVoteAfter;
		bool _seasonCharBonus = false;
		string _ptLabel = null;
		string _vtLabel = null;
		// A null or non-positive bonus leaves the flag false and both labels null; the vote data
		// shares the flag but always gets a null label.
		if(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.seasonCharBonus != null && AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.seasonCharBonus > 0)
		{
			_seasonCharBonus = true;

			_ptLabel = string.Format(
				PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 4406),
				AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.seasonCharBonus,
				SysString.GetEventUnitName(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.unit_name_id));
		}

		DigestMainResultPoint.ResultPoint _pointData = new DigestMainResultPoint.ResultPoint(){
			getPoint = _ptGet,
			currentPoint = _ptCurrent,
			afterPoint = _ptAfter,
			seasonCharBonus = _seasonCharBonus,
			bonusLabel = _ptLabel,
			appCueSheet = appCueSheet
		};

		DigestMainResultPoint.ResultPoint _yellData = new DigestMainResultPoint.ResultPoint(){
			getPoint = _vtGet,
			currentPoint = _vtCurrent,
			afterPoint = _vtAfter,
			seasonCharBonus = _seasonCharBonus,
			bonusLabel = _vtLabel,
			appCueSheet = appCueSheet
		};

		m_digestMainResultPoint.Init(_pointData);
		m_digestMainResultYell.Init(_yellData);
		m_digestMainResultItem.Init();
	}

	/// <summary>
	/// 開始
	/// </summary>
	public void OnStart()
	{
		// This local is captured by both closures below; the touch delegate reads it at tap time,
		// so it sees the skip action assigned after the delegate is set.
		Action m_tapAreaAction = null;

		AnimatorHelper Animator = AnimatorHelper.Get(m_resultAnimator);

		//ぐるりが終わったらタップエリアを有効にする
		Animator.Play("In", (go1) =>
		{
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = true;
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(() => 
			{
				// The collider and delegate are switched off first so that a second tap cannot run
				// the skip again.
				AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = false;
				AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(() => { });
				if (m_tapAreaAction != null)
				{
					m_tapAreaAction();
				}
			});

			System.Collections.IEnumerator _iEnumeratorEffect = onEffectStart();
			//タップエリアが押されたときの処理を追加
			m_tapAreaAction = () =>
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				// The action clears itself, so it runs at most once.
				m_tapAreaAction = null;
				if (_iEnumeratorEffect != null) StopCoroutine(_iEnumeratorEffect);
				m_digestMainResultPoint.OnSkip();
				m_digestMainResultYell.OnSkip();
				m_digestMainResultItem.OnSkip();
				// Within this class the finish delegate is reached only through this tap action.
				m_finishDel();
			};

			StartCoroutine(_iEnumeratorEffect);
		}, null);



	}

	/// <summary>
	/// 演出処理
	/// </summary>
	private System.Collections.IEnumerator onEffectStart()
	{
		bool m_waitPoint = true;
		bool m_waitYell = true;
		m_digestMainResultPoint.OnStart(() =>
		{
			m_waitPoint = false;
		});

		m_digestMainResultYell.OnStart(() =>
		{
			m_waitYell = false;
		});

		// The point and vote count-ups run together; the loop yields each frame until both
		// callbacks have fired.
		while (m_waitPoint || m_waitYell)
		{
			yield return false;
		}

		yield return new WaitForSeconds(0.2f);

		bool m_waitItem = true;
		m_digestMainResultItem.OnStart(() =>
		{
			m_waitItem = false;
		});
		while (m_waitItem)
		{
			yield return false;
		}

		yield return true;
	}
}
