/*
 * Runs the part-time-job step of the main tutorial: onStart makes setBtnEvent the start button's
 * handler and shows the tutorial navigation, then a cursor. The first press plays a sound and asks
 * ArbeitManager to start in-game play at the main's SpotId. On success it clears the filter, moves
 * the main into in-game setup, and advances the tutorial to 18 without waiting for the reply.
 */
using Comm;
using Comm.Api;
using Comm.Core.Api.GenericObjects.User.UDeckWorkspot;


/// <summary>
/// アルバイトメインチュートリアル
/// </summary>
public class ArbeitTutorialMain
{
	private ArbeitMain m_main;
	//この2つのytutorial_idを変更したら他のディレクトリも変更しなければならない
	private const int TutorialId = 17;
	private const int TutorialIdNext = 18;
	public const int AreaId = 1;
	/// <summary>
	/// Set on the first press and never cleared in this class, so only one connect can start.
	/// </summary>
	private bool btnClick ;
	/// <summary>
	/// 初期化
	/// </summary>
	public ArbeitTutorialMain(ArbeitMain main_)
	{
		m_main = main_;
		btnClick = false;
	
	}
	public static bool IsTutorial()
	{
		return SysUser.Instance.main_tutorial_id == TutorialId;
	}
	public static long[] GetCardNums()
	{
		// Only the first workspot deck's two card numbers are returned.
		var workDecks = SysUser.Instance.u_deck_workspot;
		return new[] {workDecks[0].card_no_1,workDecks[0].card_no_2};
	}
	public void onStart()
	{
		createStartBtnEvent();
		MonoSingleton<TutorialMainManager>.Instance.InNavi(TutorialId,() =>
			{
				MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.Arbeit, null);
				
			});
	}

	private void createStartBtnEvent()
	{
		m_main.RegitBtnStart(setBtnEvent);
	}
	public void setBtnEvent()
	{
		if (btnClick)
		{
			return;
		}
		btnClick = true;
		MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
		MonoSingleton<ArbeitManager>.Instance.ConnectInGameStart(m_main.SpotId, () =>
			{
				MonoSingleton<TutorialMainManager>.Instance.OffFilter();
                m_main.SetProcFuncInGameInit();
				//ゲームに入ったのでGameTutorialに進む
				SysRequestTutorial.SetMainTutorialID(TutorialIdNext, statusCode_ =>
					{
                        //statusCode_が帰ってくるのとは関係なくゲームに入る
 
                    }
				);
			},
			errorCode_ => 
			{
 
			}
		);
	}
	public void End()
	{
		AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
	}
	
}
