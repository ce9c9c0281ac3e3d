/*
 * Drives the screen through two phases: guest selection, then unit selection. OnAwake shows the
 * guest list and update button and hides the unit panels. Picking a guest closes the guest list,
 * records the guest and starts a coroutine. That coroutine activates, initializes and opens the
 * info, character, button and unit panels. m_finishOut is swapped between the phases, so OnOut
 * always closes whichever phase is on screen. A guest changed during unit selection goes through
 * the dialog manager's guest dialog and refreshes the unit panel in place.
 */
using UnityEngine;

public class DigestUnitSelMain : MonoBehaviour
{
	[SerializeField] private DigestUnitSelCtrlGuestSelect m_ctrlGuestSelect;
	[SerializeField] private DigestUnitSelCtrlUpdateBtn m_ctrlBtnUpdate;
	[SerializeField] private DigestUnitSelCtrlInfo m_ctrlInfo;
	[SerializeField] private DigestUnitSelCtrlChr m_ctrlChr;
	[SerializeField] private DigestUnitSelCtrlBtnSet m_ctrlBtnSet;
	[SerializeField] private DigestUnitSelCtrlUnit m_ctrlUnit;
	/// <summary>
	/// Set near the end of OnAwake and replaced once the unit phase starts; calling OnOut before
	/// OnAwake has got that far throws because this field is still null.
	/// </summary>
	private System.Action<System.Action> m_finishOut;

	public System.Collections.IEnumerator OnAwake()
	{
		m_ctrlGuestSelect.SetActive(true);
		m_ctrlBtnUpdate.SetActive(true);

		m_ctrlInfo.SetActive(false);
		m_ctrlChr.SetActive(false);
		m_ctrlBtnSet.SetActive(false);
		m_ctrlUnit.SetActive(false);

		// 一旦AWAKE処理を1フレーム挟む
		yield return true;

		// guestSelect handles a click on a guest; onClickUpdate reloads the support list.
		m_ctrlGuestSelect.OnAwake(guestSelect, onClickUpdate);
		m_ctrlBtnUpdate.OnAwake(onClickUpdate);

		DigestUnitSelUtil.SetTitleBarText_Guest();

		m_finishOut = (action) =>
		{
			m_ctrlBtnUpdate.Out(null, true);
			m_ctrlGuestSelect.Out(action, true);
		};

		yield return true;
	}

	public void OnGuestSelect(System.Action colliderOff)
	{
		m_ctrlBtnUpdate.In(null, true);
		m_ctrlGuestSelect.In(colliderOff, true);
	}

	public void OnDigestUnitSelStart(System.Action colliderOff)
	{
		// The loading indicator stays on until coDigestUnitSelStart calls loadingOff at its end.
		AppLoading.On();

		System.Action loadingOff = () =>
		{
			AppLoading.Off();
		};

		StartCoroutine(coDigestUnitSelStart(colliderOff, loadingOff));
	}

	private void onDigestUnitSelOut(System.Action action_)
	{
		// Only the unit panel's close signals completion; the other panels close alongside it with
		// no callback.
		m_ctrlUnit.Out(go1 => action_());

		m_ctrlInfo.Out(null, true);
		m_ctrlChr.Out(null, true);
		m_ctrlBtnSet.Out(null, true);
	}

	public void OnOut(System.Action endCallBack)
	{
		m_finishOut(endCallBack);
	}

	private void guestSelect(uint guestPlayerID_, Sys.DigestGuestType guestType_)
	{
		// Input blocking starts here and ends through the colliderOff callback after the unit
		// panel has opened.
		AppUICollider.On();

		m_ctrlBtnUpdate.Out(null, true);
		m_ctrlGuestSelect.Out(() =>
		{
			updateGuest(guestPlayerID_, guestType_);
			OnDigestUnitSelStart(() => { AppUICollider.Off(); });
		}, true);
	}

	private void unitGuestSelect(uint guestPlayerID_, Sys.DigestGuestType guestType_)
	{
		// The dialog is closed first; the guest is updated and the unit view refreshed only after
		// its close finishes.
		MonoSingleton<DigestUnitSelDialogManager>.Instance.OutAppDialogGuest(() =>
		{
			updateGuest(guestPlayerID_, guestType_);

			m_ctrlUnit.ChangeUnitInfo();

			// ブレブレ☆アドリブレベル
			m_ctrlBtnSet.MaybePtOut(() => m_ctrlBtnSet.ViewMaybePt(AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo));
		});
	}

	private void updateGuest(uint guestPlayerID_, Sys.DigestGuestType guestType_)
	{
		AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId = guestPlayerID_;
		AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestType = guestType_;
		// 現在のゲストの情報(リクエストできなかったゲスト対応)
		stcurrentGuestInfo(guestPlayerID_);
	}

	/// <summary>ブーストカード設定によるパラメータ更新</summary>
	public void SetPtLabelAdlib(int boost)
	{
		m_ctrlUnit.SetPtLabelAdlib(boost);
	}

	// ----- ----- -----

	/// <summary>
	/// 現在のゲストの情報をストア(サポートリクエストできなかったゲスト対応)
	/// </summary>
	/// <param name="guestPlayerID_">Guest player ID.</param>
	private void stcurrentGuestInfo(uint guestPlayerID_)
	{
		// GetGuestPlayerInfo returns null when the id is missing, which clears the stored guest.
		MonoSingleton<DigestUnitSelDataManager>.Instance.SetcurrentGuestInfo = MonoSingleton<DigestUnitSelDataManager>.Instance.GetGuestPlayerInfo(guestPlayerID_);
	}

	private System.Collections.IEnumerator coDigestUnitSelStart(System.Action colliderOff, System.Action loadingOff)
	{
		yield return false;

		m_ctrlGuestSelect.SetActive(false);
		m_ctrlBtnUpdate.SetActive(false);

		m_ctrlInfo.SetActive(true);

		// Etude mode is checked before outing mode, so when both flags are set the etude setup is
		// used.
		if (DigestUnitSelUtil.EtudeFlag)
		{
			m_ctrlInfo.OnAwakeEtude();
		}
		else if (DigestUnitSelUtil.EventOutingFlag)
		{
			m_ctrlInfo.OnAwakeOuting();
		}
		else
		{
			m_ctrlInfo.OnAwake();
		}

		m_ctrlBtnSet.SetActive(true);
		m_ctrlUnit.SetActive(true);

		m_ctrlBtnSet.OnAwake(this);

		if (DigestUnitSelUtil.EtudeFlag)
		{
			m_ctrlChr.SetTexture(SysPath.GetEtudeRival20(AppScene<AppSceneDigest>.Instance.data.Etude.BasicInfo.rivalLeader));
		}
		else
		{
			m_ctrlChr.SetTexture(SysPath.GetCard20(AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.cardId));
		}

		// Waits for the unit panel to initialize before the boost level view and the later Refresh
		// use it.
		yield return StartCoroutine(m_ctrlUnit.OnAwake(m_ctrlBtnSet, unitGuestSelect));

		// ブレブレ☆アドリブレベル
		m_ctrlBtnSet.MaybePtOut(() => m_ctrlBtnSet.ViewMaybePt(AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo));

		// From here on, OnOut closes the unit phase panels instead of the guest list.
		m_finishOut = (action) =>
		{
			onDigestUnitSelOut(action);
		};

		DigestUnitSelUtil.SetTitleBarText();

		yield return false;

		// Runs one frame after the setup above, for the deck currently selected.
		m_ctrlUnit.Refresh(AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo);

		m_ctrlUnit.In(go1 =>
		{
			colliderOff();
			AppSceneDigest.InSubTutorial();
		});

		m_ctrlInfo.In(null, true);
		m_ctrlChr.In(null, true);
		m_ctrlBtnSet.In(null, true);

		m_ctrlBtnSet.ViewMaybePt(AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedDeckNo);
		loadingOff();
	}

	/// <summary>
	/// リストからデッキを更新したものを取得
	/// </summary>
	/// <returns>デッキを更新した番号のInt型リストデータ</returns>
	public System.Collections.Generic.List<int> GetChangeUnit()
	{
		// A null deck array gives an empty list.
		var changeUnitList = new System.Collections.Generic.List<int>();

		if (SysUser.Instance.u_deck_performance == null)
		{
			return changeUnitList;
		}

		int page = SysUser.Instance.u_deck_performance.Length;
		for (int i = 0; i < page; i++)
		{
			// ユーザデータから取得した情報
			string hashCodeIn = DigestUnitSelUtil.GetUnitNumString(i);
			// ユーザーデータの表示番号
			int deckNo = SysUser.Instance.u_deck_performance[i].deck_no;

			// 保存データから参照
			string hashCodeOut = AppScene<AppSceneDigest>.Instance.data.DeckInfo[deckNo].deckHash;

			if (hashCodeIn != hashCodeOut)
			{
				changeUnitList.Add(deckNo);
			}
		}

		return changeUnitList;
	}

	private void onClickUpdate()
	{
		// Reloads support data, then filters the guest list again.
		StartCoroutine(AppScene<AppSceneDigest>.Instance.ReRequestSupport(m_ctrlGuestSelect.OnFilter));
	}

	private void Update()
	{
		string debugNumUnit = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title04);
	}
}
