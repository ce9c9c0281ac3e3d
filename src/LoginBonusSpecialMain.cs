using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the main panel of a limited-time bonus. Init reads the event at
/// AppSceneLoginBonus.CurrentSpecialArrayNum, fills the banner, character card and comment for the
/// current login day, and lays out one reward item per master row. In plays the intro, today's
/// stamp and tomorrow's light line, then settles. A tap in the settled state sounds off tomorrow's
/// item, plays Off and calls the close delegate given to In.
/// </summary>
public class LoginBonusSpecialMain : MonoBehaviour {
	public enum State {
		In,
		On,
		Off,
	}
	
	private const string ItemPath = "Prefab/UI/LoginBonus/LoginBonus_Item";

	[SerializeField]
	private UITexture m_texture = null;

	[SerializeField]
	private UITextureAlphaTransition m_alphaTexture = null;

	[SerializeField]
	private UILabel m_labelComment = null;

	[SerializeField]
	private UIGrid m_grid = null;
	
	[SerializeField]
	private GameObject[] m_linkItem = null;

	[SerializeField]
	private GameObject[] m_linkItemParent = null;

	[SerializeField]
	private Animator m_animeMain = null;

	private AnimatorHelper m_anime;

	private GameObjectDelegate m_closeDel;

	/// <summary>
	/// Written only by In; Tap and the animation steps read and write CurrentState instead.
	/// </summary>
	private State m_currentState;

	public LoginBonusItem TodayItem{ get; private set; }
	public LoginBonusItem TomorrowItem { get; private set; }

	public State CurrentState {
		get;
		private set;
	}

	/// <summary>
	/// Called once when the panel first settles, then cleared.
	/// </summary>
	public Action Finish = null;

	private List<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject> m_itemList;	
	private int m_loginCount;

	public void Init(Action finish) {
		Finish = finish;

		TomorrowItem = null;
		TodayItem = null;
		gameObject.SetActive (false);
		if (m_anime == null) {
			m_anime = AnimatorHelper.Get (m_animeMain);
		}

		int arrayNum = AppSceneLoginBonus.CurrentSpecialArrayNum;

		Comm.Core.Api.Mypage.Mypage.Response.Main response = AppSceneLoginBonus.Response;

		Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject obj = response.u_loginbonus_limited [arrayNum];
		m_itemList = SysMaster.GetLoginbonusLimitedObject(obj.loginbonus_limited_id);
		m_loginCount = obj.login_count;
		
		Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject mag = null;
		int max = m_itemList.Count;
		// The last row whose login_limited_count equals the login count wins; if none matches, the
		// banner, card and comment are left as they were.
		for(int index = 0; index < max; index ++) {
			if(m_loginCount == m_itemList[index].login_limited_count) {
				mag = m_itemList[index];
			}
		}
		
		if (mag != null) {
		// The resource number is padded to three digits, so 7 gives
		// "Img/LoginBns02/LoginBns02_007.png".
		string texturePath = string.Format ("Img/LoginBns02/LoginBns02_{0:000}.png", mag.loginbonus_limited_resource_no);
		m_texture.mainTexture = AppResourceManager.Load<Texture>(texturePath, "LoginBonus");
		
		string cardPath = SysPath.GetCard20(mag.pre_filename, mag.post_filename);
		m_alphaTexture.mainTexture = AppResourceManager.Load<Texture> (cardPath, "LoginBonus");

		string comment = mag.serif;
		m_labelComment.text = comment;
		}

		createItem();
	}

	private void createItem() {
		int limitedLength = m_itemList.Count;

		for(int i = m_linkItem.Length, arrayNum = 0; arrayNum < i; arrayNum++) {
			GameObject lin = m_linkItem[arrayNum];
			GameObject linParent = m_linkItemParent[arrayNum];

			// Only as many slots as there are master rows are used; with 5 rows and 7 anchors,
			// slots 5 and 6 and their parents are hidden.
			if(arrayNum <= limitedLength - 1) {
				lin.SetActive(true);
				linParent.SetActive(true);
				
				Transform instanceObject;
				
				// Reuses an item created by an earlier Init rather than adding a second one under
				// the same anchor.
				if(lin.transform.childCount == 0) {
					instanceObject = AppUIManager.CreateInstance(ItemPath, lin, "LoginBonus").transform;
				} else {
					instanceObject = lin.transform.GetChild(0);
				}
				
				LoginBonusItem instance = instanceObject.GetComponent<LoginBonusItem>();

				Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject obj = m_itemList[arrayNum];

				string texturePath = SysPath.GetIcon(obj.type, obj.option_id);
				instance.SetTexture(texturePath);

				int loginCount = m_loginCount;

				// With login count 3, slots 0 and 1 are stamped, slot 2 is TodayItem and slot 3 is
				// TomorrowItem.
				if(arrayNum == loginCount - 1) {
					TodayItem = instance;
					instance.Off(null);
				} else if(arrayNum == loginCount){
					TomorrowItem = instance;
					instance.Off(null);
				} else if(arrayNum < loginCount - 1) {
					instance.OnStamp(null);
				} else {
					instance.Off(null);
				}
			} else {
				lin.SetActive(false);
				linParent.SetActive(false);
			}
		}
		
		// The grid is laid out again after the slots have been shown or hidden.
		m_grid.enabled = true;
		m_grid.Reposition();
	}
	
	public void SeOff(System.Action action) {
		if (TomorrowItem != null) {
			TomorrowItem.OnLightlineSeOff(action);
		} else {
			action.Invoke();
		}
	}

	public void In(GameObjectDelegate finishDel = null) {
		gameObject.SetActive (true);
		m_currentState = State.In;
		m_closeDel = finishDel;
		
		inMain( () => {
			inStamp(() => {
				if(TomorrowItem != null) {
					inLight(() => {
						onAll();
					});
				} else {
					onAll ();
				}
			});
		});
	}
	
	public void Tap() {
		switch (CurrentState) 
		{
		case State.In:
			// Skips the rest of the intro; the running chain later calls onAll again, which
			// replays the On animations but finds Finish cleared.
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			onAll ();
			break;
			
		case State.On:
			// Set before SeOff, so taps during the close hit the Off case and are ignored.
			CurrentState = State.Off;
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

			SeOff(offAnime);
			break;

		case State.Off:
			break;
		}
	}
	
	private void inMain(Action finishDel = null) {
		CurrentState = State.In;
		m_anime.Play (State.In.ToString(), (GameObject go) => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}
	
	private void inStamp(Action finishDel = null) {
		TodayItem.InStamp(() => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}
	
	private void inLight(Action finishDel = null) {
		TomorrowItem.InLightline(() => {
			if(finishDel != null) {
				finishDel();
			}
		});
	}
	
	/// <summary>
	/// Dereferences TodayItem, so the login count must lie between 1 and the number of used slots.
	/// </summary>
	private void onAll() {
		CurrentState = State.On;
		
		m_anime.Stop ();
		m_anime.Play (State.On.ToString());
		
		TodayItem.OnStamp(null);

		if(TomorrowItem != null) {
			TomorrowItem.OnLightline (null);
		}

		if(Finish != null) {
			Finish();
			Finish = null;
		}
	}
	
	private void offAnime() {
		
		// Unlike in the title and present panels, the close delegate here waits for the Off
		// animation to finish.
		GameObjectDelegate finishDel = (GameObject go) => {
			if(m_closeDel != null) {
				m_closeDel(null);
			}
		};
		
		m_anime.Stop ();
		m_anime.Play (State.Off.ToString(), finishDel);  
	}
}
