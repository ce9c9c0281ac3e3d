/*
 * Plays the rookie login-bonus screen. Init fills the character card, message, today's reward and
 * the item row. In then chains the main intro, today's stamp, tomorrow's light line if there is
 * one, and the speech-bubble intro before settling in On. Taps skip the intro or, from On, run the
 * item sound-off and the Off animation before NextSceneCallBack. The character voice starts from
 * an animation event or on reaching On, whichever comes first.
 */
using System;
using UnityEngine;

public class LoginBonusRookie : MonoBehaviour {
	public enum State{
		In,
		On,
		Off,
	}
	
	[SerializeField]
	private LoginBonusRookieCharactor m_chr = null;
	[SerializeField]
	private LoginBonusRookieItemList m_itemList = null;

	[SerializeField]
	private UILabel m_label = null;
	
	[SerializeField]
	private UITexture m_texture = null;
	
	[SerializeField]
	private Animator m_anime = null;

	[SerializeField]
	private Animator m_animeSelif = null;
	
	/// <summary>
	/// In while the intro chain runs, On once settled, Off after the closing tap; Tap ignores Off,
	/// so the close runs once.
	/// </summary>
	protected State m_currentState = State.Off;
	private UIEventListener m_event = null;
	private AnimatorHelper m_animeHel = null;
	private AnimatorHelper m_animeSelifHel = null;

	private int m_cardID;
	/// <summary>
	/// Guards startVoice, which both the animation event and onAll call, so the voice plays at most
	/// once.
	/// </summary>
	private bool m_voiceDone = false;

	private string m_messageString;

	private AppCueSheet m_cueSheet;
	/// <summary>
	/// Invoked the first time onAll runs and then cleared.
	/// </summary>
	public Action OnCallBack = null;
	public Action NextSceneCallBack = null; 
	
	public void Init() {
		m_animeHel = AnimatorHelper.Get (m_anime);
        m_animeSelifHel = AnimatorHelper.Get(m_animeSelif);

		Comm.Core.Api.Mypage.Mypage.Response.Main response = AppSceneLoginBonus.Response;

		int loginCount = response.u_loginbonus_rookie.login_count.Value;

		string cardPath = SysPath.GetCard20 (AppScene<AppSceneLoginBonus>.Instance.rookieCardID);
		string message = AppScene<AppSceneLoginBonus>.Instance.rookieMessage;
		m_chr.SetLabel (message);
		m_chr.SetTexture (cardPath);

		AnimationEventHelper eventHelper = m_anime.GetComponent<AnimationEventHelper> ();
		if (eventHelper != null) {
			eventHelper.Event = (int index) => {
				startVoice ();
			};
		}

		Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject obj = SysMaster.GetLoginbonusRookieObject (loginCount);
		
		string texturePath = SysPath.GetIcon(obj.type, obj.option_id);
		string itemName = SysString.GetRewardItem(obj.type, obj.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
		string itemNum = SysString.GetRewardNum (obj.type, obj.num, obj.option_id);
		string itemUnit = SysString.GetRewardUnit (obj.type, obj.option_id);
		m_label.text = Sys.GetFixedString(m_label, itemName + itemNum + itemUnit);
		m_texture.mainTexture = AppResourceManager.Load<Texture>(texturePath, "LoginBonus");

		m_itemList.Init();
	}
	
	public void In() {
		m_currentState = State.In;
		inMain(() => {
			inStamp(() => {
				if(m_itemList.TomorrowItem != null) {
					inLight(() => {
						inSelif(() => {
							onAll();
						});
					});
				} else {
					inSelif(() => {
						onAll();
					});
				}
			});
		});
	}
	
	public void Tap() {
		switch (m_currentState) 
		{
			// Skipping the intro: the chain that is still running reaches onAll again later, where
			// OnCallBack is already cleared and the voice guard holds.
			case State.In:
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				onAll ();
				break;
			
			case State.On:
				// Set before SeOff starts, so a second tap during the closing sequence falls
				// through the switch.
				m_currentState = State.Off;
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

				m_itemList.SeOff(next);
				break;
		}
	}

	private void next() {
		GameObjectDelegate finishDel = (GameObject go) => {
			stopVoice();

			// Must be assigned before the Off animation ends, since it is invoked without a null
			// check.
			NextSceneCallBack();
		};
		
		m_animeHel.Stop ();
		m_animeHel.Play (State.Off.ToString(), finishDel);  
	}
	
	private void startVoice() {
		if(m_voiceDone) {
			return;
		}
		
		m_voiceDone = true;
		SysSound.CueSheetInfo info = SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.rookieCharaID);
		m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(info.cueSheetName, false, info.cueSheetPath, null);
		m_cueSheet.playVoice("0", null);
	}
	
	/// <summary>
	/// Relies on startVoice having set m_cueSheet, which onAll ensures before the state can become
	/// On.
	/// </summary>
	private void stopVoice() {
		m_cueSheet.stop ("0", false);
	}
	
	private void inMain(Action finishDel = null) {
		m_animeHel.Stop ();
		m_animeHel.Play (State.In.ToString(), (GameObject go) => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}
	
	private void inStamp(Action finishDel = null) {
		m_itemList.TodayItem.InStamp(() => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}

	private void inLight(Action finishDel = null) {
		m_itemList.TomorrowItem.InLightline(() => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}

	private void inSelif(Action finishDel = null) {
		m_animeSelifHel.Stop ();
		m_animeSelifHel.Play ("In", (GameObject go) => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}

	/// <summary>
	/// Shows the settled state directly, so it serves both as the end of the intro chain and as the
	/// skip target from Tap.
	/// </summary>
	private void onAll(Action finishDel = null) {
		m_currentState = State.On;

		startVoice();
		m_animeHel.Stop ();
		m_animeHel.Play (State.On.ToString());

        m_animeSelifHel.Stop();
        m_animeSelifHel.Play("On");

		m_itemList.TodayItem.OnStamp(null);

		if(m_itemList.TomorrowItem != null) {
			m_itemList.TomorrowItem.OnLightline (null);
		}

		if(OnCallBack != null) {
			OnCallBack();
			OnCallBack = null;
		}
	}
}
