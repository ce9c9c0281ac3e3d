/*
 * Relays its arguments to Story_Game. FromNext keeps the dictionary, and UpdateStart arms a
 * one-shot function that Update passes to the Procedure each frame.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 続けて次の話を読むときの中継シーン。ストーリー詳細は自分自身へ遷移できないため、ここを経由して
/// 受け取った引数(isAuto を含む)をそのまま次のストーリー詳細へ渡す
/// </summary>
public class AppSceneStoryMainLoad : AppScene<AppSceneStoryMainLoad>, IAppScene
{
	public const string TagName = "StoryMainLoad";

	private Dictionary<string, object> m_args;

	private Procedure m_proc = new Procedure();

	protected override void onAwake()
	{
	}

	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		m_args = args;
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
		App.Assert(false, "FromJumpが未設定");
	}

	public void FromBack(int enumId)
	{
		App.Assert(false, "FromBackが未設定");
	}

	public IEnumerator DownloadResource()
	{
		yield return null;
	}

	public void UnloadResource()
	{
		AppTagManager.ReleaseTags(TagName);
	}

	public IEnumerator Init()
	{
		yield return null;
	}

	public void UpdateStart()
	{
		// 遷移はメインループから一度だけ行う
		m_proc.Func = () =>
		{
			// Cleared before Next so that later Update calls find nothing to run and the move to
			// Story_Game happens once.
			m_proc.Func = null;

			// The stored pairs, isAuto among them, become the params array that Next takes.
			var args = new List<KeyValuePair<string, object>>(m_args);
			AppSceneManager.Next(AppScreen.ScreenType.Story_Game, args.ToArray());
		};
	}

	private void Update()
	{
		m_proc.Update();
	}
}
