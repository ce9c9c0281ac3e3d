using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the title of a limited-time bonus with its banner and period, and plays In, On, Out and
/// Off in turn, each animation's end starting the next. Taps during In jump to On, and during On or
/// Out jump to Off. Off calls the delegate given to In.
/// </summary>
public class LoginBonusSpecialTitle : MonoBehaviour {
	public enum State{
		In,
		On,
		Out,
		Off,
	}

	[SerializeField]
	private UITexture m_texture = null;
	
	[SerializeField]
	private UILabel m_label = null;

	[SerializeField]
	private Animator m_animeMain = null;

	private AnimatorHelper m_anime;

	private GameObjectDelegate m_closeDel;

	public State CurrentState {
		get;
		private set;
	}
	
	public void Init() {
		gameObject.SetActive (false);
		if (m_anime == null) {
			m_anime = AnimatorHelper.Get (m_animeMain);
		}
		
		int arrayNum = AppSceneLoginBonus.CurrentSpecialArrayNum;

		Comm.Core.Api.Mypage.Mypage.Response.Main response = AppSceneLoginBonus.Response;
		
		Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject obj = response.u_loginbonus_limited [arrayNum];
		System.Collections.Generic.List<Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject> list = SysMaster.GetLoginbonusLimitedObject(obj.loginbonus_limited_id);
		int loginCount = obj.login_count;
		
		Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject mag = null;
		int max = list.Count;
		// Picks the last master row matching the event's login count; a match must exist, since
		// mag is dereferenced below.
		for(int index = 0; index < max; index ++) {
			if(loginCount == list[index].login_limited_count) {
				mag = list[index];
			}
		}
		
		// The resource number is zero-padded to three digits, so 12 gives
		// "Img/LoginBns01/LoginBns01_012.png".
		string texturePath = string.Format ("Img/LoginBns01/LoginBns01_{0:000}.png", mag.loginbonus_limited_resource_no);
		m_texture.mainTexture = AppResourceManager.Load<Texture>(texturePath, "LoginBonus");
		
		string opePeriod = mag.op_date;
		string edPeriod = mag.ed_date;
		// The label is built from the row's start and end date strings.
		m_label.text = Sys.GetFixedString(m_label, opePeriod, edPeriod);
	}
	
	/// <summary>
	/// The panel is made active before the intro, since Init hid it; the delegate is kept for
	/// offAnime.
	/// </summary>
	public void In(GameObjectDelegate finishDel = null) {
		gameObject.SetActive (true);
		m_closeDel = finishDel;
		
		inAnime();
	}
	
	public void Tap() {
		switch (CurrentState) {
		case State.In:
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			onAnime();
			break;
			
		case State.On:
		case State.Out:
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			offAnime();
			break;
		}
	}
	
	
	private void inAnime() {
		CurrentState = State.In;
		stop ();
		m_anime.Play (State.In.ToString(), (GameObject go) => {
			onAnime();
		});
	}
	
	private void onAnime() {
		CurrentState = State.On;
		stop ();
		m_anime.Play (State.On.ToString(), (GameObject go) => {
			outAnime();
		});
	}
	
	private void outAnime() {
		CurrentState = State.Out;
		stop ();
		m_anime.Play (State.Out.ToString(), (GameObject go) => {
			offAnime();
		});
	}
	
	private void offAnime() {
		CurrentState = State.Off;
		stop ();
		m_anime.Play (State.Off.ToString());  
		// Called as soon as Off starts, without waiting for the Off animation to end.
		if(m_closeDel != null) {
			m_closeDel(null);
		}
	}
	
	private void stop() {
		if(m_anime.IsPlay) {
			m_anime.Stop ();
		}
	}
}
