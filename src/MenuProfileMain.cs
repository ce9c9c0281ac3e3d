/*
 * Drives the profile menu screen: OnStart fills the shared StaticMenu title bar, registers the
 * begin, page-top and back actions, starts the tab control and plays the in-animation. Every exit
 * path first runs outAnimation. It continues, to StaticMenu.Finish or to the Menu_Top screen, only
 * once the profile panel's Out animation ends. Tab changes reach the profile panel through
 * EnableSetting.
 */
using UnityEngine;
using PrideRia;

public class MenuProfileMain : MonoBehaviour {
	
	//============================================================.
	// 変数宣言.
	//============================================================.
	public GameObject ctrlTabR;
	public GameObject ctrlProfile;

	//============================================================.
	// Public変更系関数.
	//============================================================.
	//--------------------------.
	// 初期化.
	//--------------------------.
	public void OnStart() {

		string titleBarTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1789);
		string titleBarMenuMessage = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1790);
		string comCharaName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1791);
		string comNormalMessage = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1792);
		//
		MonoSingleton<StaticMenu>.Instance.SetTitleBarText(titleBarTitle, titleBarMenuMessage, comCharaName, comNormalMessage);
		//
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate((() => {
			outAnimation(MonoSingleton<StaticMenu>.Instance.Finish);
		}));
		//
		MonoSingleton<StaticMenu>.Instance.SetPageTop((() => {
			outAnimation(() => {
				// 次のシーン読み込み.
				AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
			});
		}));
		//
		MonoSingleton<StaticMenu>.Instance.AddDelegate(back);
		//
		ctrlTabR.GetComponent<MenuProfileTab>().OnStart(EnableSetting);
		//
		inAnimation();
	}
	void back() {
		outAnimation(() => {
			// 次のシーン読み込み.
			AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
		});
	}

	//--------------------------.
	// アニメーション.
	//--------------------------.
	void inAnimation() {
		AnimatorHelper.Get(ctrlTabR).Play("In");
		AnimatorHelper.Get(ctrlProfile).Play("In", (go) => {
			AppUICollider.Off();
		});
	}
	void outAnimation(System.Action del) {
		// AppUICollider is turned On before leaving, and turned Off only when ctrlProfile's In
		// animation completes; the ctrlTabR animations are never waited on.
		AppUICollider.On();
		AnimatorHelper.Get(ctrlTabR).Play("Out");
		AnimatorHelper.Get(ctrlProfile).Play("Out", (go) => { del();});
	}

	//--------------------------.
	// 表示切り替え.
	//--------------------------.
	void EnableSetting(bool userInfo, bool playData) {
		ctrlProfile.GetComponent<MenuProfileDeliveryProfile>().EnableData(userInfo, playData);
	}
}
