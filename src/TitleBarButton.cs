/*
 * Runs the title bar's back button over two stacks: previously shown screens and one-shot actions.
 * AddBack pushes a screen after first trimming entries in the target's scene and a last entry in
 * the current screen's hierarchy group. ChangeScene drops all actions, and empties the screen
 * stack when the next scene is listed or the area changes. A click or Back first pops and runs the
 * latest registered action. With none, it walks back through the screen stack, directly or via
 * StaticMenu's NextSceneCallBack when one is set, and falls back to Mypage_Top when the stack
 * cannot supply a target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 戻るボタン
/// </summary>
public class TitleBarButton : MonoBehaviour
{
	/// <summary>
	/// リセマラに飛ぶ時のシーン
	/// </summary>
	private static readonly List<AppSceneType.SceneType> RisetList = new List<AppSceneType.SceneType>(){
		AppSceneType.SceneType.Title,
		AppSceneType.SceneType.Mypage,
		AppSceneType.SceneType.DownloadShortTop,
		AppSceneType.SceneType.DownloadShortWait,
		AppSceneType.SceneType.DownloadLong,
		AppSceneType.SceneType.LoginBonus,
		AppSceneType.SceneType.Movie,
		AppSceneType.SceneType.Present
	};
	/// <summary>
	/// 表示する時のログテンプレート
	/// </summary>
	private const string LogTemplate = "リスト : #{0} {1},{2}";

	/// <summary>
	/// 前に表示していた画面情報のリスト
	/// </summary>
	private List<ScreenInfo> m_infoList = new List<ScreenInfo>();

	/// <summary>
	/// Click target for the back button; CanBack also checks it against AppAndroidBackManager.
	/// </summary>
	[SerializeField]
	private BoxCollider m_col;
	/// <summary>
	/// クリック時に実行するデリゲート
	/// </summary>
	private List<Action> m_delList = new List<Action>();

    /// <summary>
    /// ボタンイベント
    /// </summary>
    public Action Next;

    /// <summary>
    /// 前に表示していた画面情報
    /// </summary>
    public class ScreenInfo
    {
        /// <summary>
        /// 画面タイプ
        /// </summary>
        public AppScreen.ScreenType screenType;

        /// <summary>
        /// 画面を復元するために選択していたキャラのリストなど
        /// </summary>
        public int enum_id;
    }
    #region IF

    /// <summary>
    /// 初期化
	/// </summary>
	public void Init()
	{
		// Each Init call adds another handler, so calling it twice runs back twice per click.
		UIEventListener.Get(m_col.gameObject).onClick += (go) =>
		{
			this.back();
		};
	}

	/// <summary>
	/// 遷移するシーンに合わせて動作を調整
	/// <para>タイトルロゴのように全シーン共通の場所に配置するならCommonTitleBarManagerがよろしい</para>
	/// </summary>
	public void ChangeScene()
	{
		this.changeScene();
	}

	/// <summary>
	/// 次の画面のタイプを追加
	/// </summary>
	/// <param name="screenType">画面タイプ</param>
	/// <param name="enum_id">削除してほしいリスト</param>
	public void AddBack(int enumId, AppScreen.ScreenType? screenType = null)
	{
		this.addBack(enumId, screenType);
	}

	/// <summary>
	/// 次の画面のタイプを数を減らす
	/// </summary>
	public void SubBack()
	{
		this.subBack();
	}

	/// <summary>
	/// 次の画面のタイプを数を減らす
	/// </summary>
	private void subBack()
	{
		int count = this.m_infoList.Count;
		// An empty stack is left as is.
		if (count <= 0) return;
		this.m_infoList.RemoveAt(count - 1);
	}

	/// <summary>
	/// 保持しているbackをクリア
	/// </summary>
	public void ClearBack()
	{
		this.clearBack();
	}

	/// <summary>
	/// 保持しているbackをすべてをクリア
	/// </summary>
	private void clearBack()
	{
		if (this.m_infoList.Count <= 0) return;
		this.m_infoList.Clear();
		this.output();
	}

	/// <summary>
	/// デリゲート追加 InAppWindowだけ
	/// </summary>
	public void AddDelegate(Action areaBackDelegate)
	{
		this.addDelegate(areaBackDelegate);
	}
	/// <summary>
	/// デリゲート追加
	/// </summary>
	private void addDelegate(Action areaBackDelegate)
	{
		// Actions run last-in first-out in back, one per click, before any screen navigation.
		this.m_delList.Add(areaBackDelegate);
	}

	/// <summary>
	/// デリゲートリストをクリア
	/// </summary>
	public void ClearDelegateList()
	{
		this.clearDelegateList();
	}
	/// <summary>
	/// デリゲートリストをクリア
	/// </summary>
	private void clearDelegateList()
	{
		this.m_delList.Clear();
	}

	/// <summary>
	/// 戻る
	/// </summary>
	public void Back()
	{
		this.back();
	}

	/// <summary>
	/// 遷移できる状態か
	/// </summary>
	/// <returns></returns>
	public bool CanBack()
	{
		// Back is allowed only while StaticMenu reports the bar as On and the collider is not
		// reported as overlapped by AppAndroidBackManager.
		CommonTitleBarManager.CurrentState state = MonoSingleton<StaticMenu>.Instance.GetBarState();
		if (state != CommonTitleBarManager.CurrentState.On)
		{
			return false;
		}

		if (AppAndroidBackManager.IsOverlapInList(m_col) == true)
		{
			return false;
		}

		return true;
	}
	#endregion

	/// <summary>
	/// 次の画面のタイプを追加
	/// </summary>
	/// <param name="screenType">画面タイプ</param>
	/// <param name="enum_id">削除してほしいリスト</param>
	private void addBack(int enum_id, AppScreen.ScreenType? screenType = null)
	{
		// Trimming runs before the push so an entry in the target's scene is replaced rather than
		// duplicated. For example, with [A in S1, B in S2, C in S3] and a target in S2, B and C
		// are removed and the new entry follows A.
		this.clearSameList(screenType);
		this.clearSameHierarchy();

		ScreenInfo info = new ScreenInfo();
		// Without an explicit screen type the entry records AppSceneManager.NextScreen, the screen
		// being entered.
		if (screenType.HasValue == false)
		{
			info.screenType = AppSceneManager.NextScreen;
		}
		else
		{
			info.screenType = (AppScreen.ScreenType)screenType;
		}
		info.enum_id = enum_id;
		this.m_infoList.Add(info);
		this.output();
	}

	/// <summary>
	/// 管理画面と同じ画面なら、それ以降のBack遷移を削除
	/// </summary>
	private void clearSameList(AppScreen.ScreenType? screenType = null)
	{
		int listCount = m_infoList.Count;
		if (listCount == 0) return;

		AppScreen.ScreenType nextScreenType;
		if (screenType.HasValue == false)
		{
			nextScreenType = AppSceneManager.NextScreen;
		}
		else
		{
			nextScreenType = (AppScreen.ScreenType)screenType;
		}
		AppSceneType.SceneType nextSceneType = AppScreen.GetScene(nextScreenType);

		for (int i = 0; i < listCount; i++)
		{
			ScreenInfo info = m_infoList[i];

			AppScreen.ScreenType screenType_i = info.screenType;
			AppSceneType.SceneType sceneType_i = AppScreen.GetScene(screenType_i);

			// Entries are compared by the scene their screen belongs to, not by screen type.
			if (sceneType_i != nextSceneType) continue;

			int removeCount = listCount - i;
			// Removes the first matching entry and everything after it, then stops looking.
			this.m_infoList.RemoveRange(i, removeCount);

			string beforeScreen = Enum.GetName(typeof(AppScreen.ScreenType), nextScreenType);
			string removeScreen = Enum.GetName(typeof(AppScreen.ScreenType), screenType_i);

			this.output();

			break;
		}
	}

	/// <summary>
	/// 前の画面と遷移する画面が同じタイプならBackを削除 スクロールしたとき用
	/// </summary>
	private void clearSameHierarchy()
	{
		int listCount = this.m_infoList.Count;
		if (listCount == 0) return;

		AppScreen.ScreenType latestScreenType = m_infoList[m_infoList.Count - 1].screenType;
		AppSceneType.SceneType latestScene = AppScreen.GetScene(latestScreenType);
		// Compares the top entry with the current screen, not the next one, so moving between
		// screens of one hierarchy group replaces the top entry instead of stacking it.
		AppSceneType.SceneType currentScreenScene = AppScreen.GetScene(AppSceneManager.CurrentScreen);

		bool isSameHierarchy = this.isSameHierarchy(latestScene, currentScreenScene);
		if (isSameHierarchy == false) return;

		this.m_infoList.RemoveAt(this.m_infoList.Count - 1);
		
		this.output();
	}

	/// <summary>
	/// 階層が同じか
	/// </summary>
	private bool isSameHierarchy(AppSceneType.SceneType latestScene, AppSceneType.SceneType currentScene)
	{
		int listCount = AppSceneType.SameHierarchySceneList.Count;
		for (int i = 0; i < listCount; i++)
		{
			List<AppSceneType.SceneType> l = AppSceneType.SameHierarchySceneList[i];

			// A group matches when it holds both scenes; the first such group decides.
			bool find = (l.Contains(latestScene) && l.Contains(currentScene));
			if (find == false) continue;

			foreach (AppSceneType.SceneType scene in l)
			{
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// 1つ前の画面に戻る 終了したらハブに遷移
	/// </summary>
	private void back()
	{
		MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
		// A registered action takes priority: only the newest is popped and run, and a null entry
		// is popped without running.
		if (m_delList.Count > 0)
		{
			// デリゲートを逆順に動かす
			int listCount = m_delList.Count;
			Action del = m_delList[listCount - 1];
			if (del != null)
			{
				del();
			}
			m_delList.RemoveAt(listCount - 1);
		}
		else
		{
			// ハブに戻るボタンを押したらダイアログ表示
			if(MonoSingleton<StaticMenu>.Instance.NextSceneCallBack == null)
			{
				// ボタン通知先が登録されていなかったら
				next();
			}
			else
			{
				/// ボタンが押されたイベント通知
				Next = next;
				// Next is set so the callback, such as the dialog, can call next later; back
				// itself does not call it in this branch.
				MonoSingleton<StaticMenu>.Instance.NextSceneCallBack();
			}
		}
	}

	///<summary>
	/// ダイアログ表示後具体的な遷移先
	///</summary>
	private void next()
	{
		// 1以下なら戻すものもないのでハブに遷移
		if (this.m_infoList.Count <= 1)
		{
			// Zero or one entry leaves no earlier screen to restore.
			AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
			return;
		}
		//リストの一番上削除
		this.m_infoList.RemoveAt(this.m_infoList.Count - 1);

		// 1つ前の遷移先画面情報を取り出す
		ScreenInfo info = this.m_infoList[this.m_infoList.Count - 1];
		AppScreen.ScreenType screenType = info.screenType;
		int enum_id = info.enum_id;

		// The restored entry is removed too. With [A, B, C] the list ends as [A], and Back goes to
		// B with B's enum_id.
		this.m_infoList.RemoveAt(this.m_infoList.Count - 1);

		AppSceneType.SceneType nextScene = AppScreen.GetScene(AppSceneManager.NextScreen);
		AppSceneType.SceneType beforeScene = AppScreen.GetScene(screenType);
		// If the restored screen belongs to the same scene as the pending next screen, this goes
		// to Mypage_Top instead of calling Back.
		if (beforeScene == nextScene)
		{
			AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
		}
		else
		{
			AppSceneManager.Back(screenType, enum_id);
		}
	}

	/// <summary>
	/// シーン切り替え時
	/// </summary>
	private void changeScene()
	{
		// 切り替わったらデリゲート処理を消す 古い処理が残ってしまうため
		clearDelegateList();
		
		//リセマラから飛んできたら、Backはクリアする
		AppSceneType.SceneType nextScene = AppScreen.GetScene(AppSceneManager.NextScreen);
		// Listed scenes such as Title, Mypage and the download scenes empty the stack, and the
		// return skips the area check.
		if (RisetList.Contains(nextScene) == true)
		{
			this.clearBack();
			return;
		}

		// 領域が変わったら戻るボタンの情報はクリア
		AppScreen.AreaType currentAreaType = AppScreen.GetArea(AppSceneManager.CurrentScreen);
		AppScreen.AreaType nextAreaType = AppScreen.GetArea(AppSceneManager.NextScreen);
		// Moving to a different area also empties the stack; within one area the stack is kept.
		if (currentAreaType != nextAreaType)
		{
			this.clearBack();
			return;
		}
	}

	/// <summary>
	/// Back用Stackに情報を持っていた場合に、 シミュレータにてリスト表示
	/// </summary>
	private void output()
	{
		int listCount = this.m_infoList.Count;
		if (listCount == 0)
		{
			return;
		}

		// Builds a one-line summary of the stack: each entry's index, screen name and enum_id are
		// formatted with LogTemplate and joined by " // ".
		string log = string.Empty;
		for (int i = 0; i < listCount; i++)
		{
			ScreenInfo info = this.m_infoList[i];

			string screenType = Enum.GetName(typeof(AppScreen.ScreenType), info.screenType);

			log += string.Format(LogTemplate, i, screenType, info.enum_id) + " // ";

		}
	}
}
