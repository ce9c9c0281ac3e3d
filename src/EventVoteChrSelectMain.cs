/*
 * Builds the vote character-select screen from the scene's data, animates it in, and animates it
 * out before moving on. onStart runs the UI SetUp coroutine, whose callback starts the In
 * animations. Once the favorite panel finishes entering, begin plays the voice and shows the sub
 * tutorial. The list holds Out as its move delegate, so an icon tap first runs Out and then the
 * list's scene change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventVoteChrSelectMain : MonoBehaviour {
	#region UI
	[SerializeField, Header("UI")] private UI m_ui;
	[Serializable] private class UI {
		[Header("更新時間")]		public EventVoteChrSelectMainUpdateTime updateTime;
		[Header("エール対象リスト")]	public EventVoteChrSelectMainList		list;
		[Header("推しメン")]		public EventVoteChrSelectMainFavorite	favorite;
		[Header("中間発表ボタン")]	public EventVoteChrSelectMainAnnounce	btnAnounce;
		[Header("集め方ボタン")]	public EventVoteChrSelectMainHelp		btnHelp;
		[Header("遊び方ボタン")]   public EventVoteChrSelectMainHowto		btnHowto;
		/// <summary>
		/// Each yield return false waits one frame, so list setup and favorite setup fall in
		/// separate frames before the rest of the setup and finish_ run.
		/// </summary>
		public IEnumerator SetUp(EventVoteChrSelectData data_, Action finish_) {
			list.SetUp(data_);			yield return false;
			favorite.SetUp(data_);		yield return false;
			updateTime.SetUp(data_);	btnHelp.SetUp(data_);
			btnHowto.SetUp(data_);		btnAnounce.SetUp(data_);
			finish_();
		}
		public void In(Action finish_ = null) {
			list.In();	updateTime.In();	btnAnounce.In();
			btnHelp.In(); btnHowto.In(); favorite.In(finish_);
		}
		public void Out(Action finish_ = null) {
			favorite.Out(); updateTime.Out();		btnAnounce.Out();
			btnHelp.Out();	btnHowto.Out();			list.Out(finish_);
		}
		public void Remove() {
			favorite.Remove();
		}
		public void OutTrigger(Action<Action> next_) {
			list.ClickItem(next_);
		}
	}
	#endregion UI
	public void onAwake() {}
	public void onStart() {
		StartCoroutine(m_ui.SetUp(AppScene<AppSceneEventVoteChrSelect>.Instance.Data, setUpEnd));
		m_ui.OutTrigger(Out);
	}
	private void setUpEnd() {
		m_ui.In(begin);
	}
	private void begin() {
		m_ui.favorite.PlayVoice();
		AppUICollider.Off();
		AppScene<AppSceneEventVoteChrSelect>.Instance.TutorialSub.In(null, true);
	}
	public void Remove() {
		m_ui.Remove();
	}
	public void Out(Action finishDel_) {
		AppUICollider.On();
		m_ui.Out(()=> {
			if(finishDel_ != null) { finishDel_(); }
		});
	}
}
