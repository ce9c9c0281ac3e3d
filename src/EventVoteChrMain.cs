/*
 * Sets up the main screen for the character vote event and moves it in and out. OnInit sets the
 * static menu's title bar, back entry and two menu callbacks, then runs the profile and poster
 * Init coroutines one after the other, and finally yields true. OnStart plays both parts in. Both
 * menu callbacks turn AppUICollider on and play both parts out; when the profile's Out completes,
 * one finishes the menu and the other goes to the Mypage top screen.
 */
using System;
using UnityEngine;
using System.Collections;

public class EventVoteChrMain : MonoBehaviour
{
  [SerializeField]
  private EventVoteChrMainProfile m_eventVoteChrMainProfile;
  [SerializeField]
  private EventVoteChrMainPoster m_eventVoteChrMainPoster;

  public IEnumerator OnInit()
  {
    string[] strArray = AppScene<AppSceneEventVoteChrMain>.Instance.StringData.StaticMenu();
    MonoSingleton<StaticMenu>.Instance.SetTitleBarText(strArray[0], strArray[1], strArray[2], strArray[3]);
    MonoSingleton<StaticMenu>.Instance.AddBack(1, new AppScreen.ScreenType?());
    MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(new System.Action(this.setBeginDelegate));
    MonoSingleton<StaticMenu>.Instance.SetPageTop(new System.Action(this.setPageTop));
    // Each nested enumerator is stepped by hand so its yields pass through to the caller, and the
    // poster starts loading only after the profile's Init has run to its end.
    IEnumerator e = this.m_eventVoteChrMainProfile.Init();
    while (e.MoveNext())
      yield return e.Current;
    e = this.m_eventVoteChrMainPoster.Init();
    while (e.MoveNext())
      yield return e.Current;
    yield return (object) true;
  }

  public void OnStart(GameObjectDelegate finishDel)
  {
    // Only the profile receives finishDel, so the caller is notified when the profile's In
    // completes; the poster gets null.
    this.m_eventVoteChrMainProfile.In(finishDel);
    this.m_eventVoteChrMainPoster.In((GameObjectDelegate) null);
  }

  private void onOut(GameObjectDelegate finishDel)
  {
    this.m_eventVoteChrMainProfile.Out(finishDel);
    this.m_eventVoteChrMainPoster.Out((GameObjectDelegate) null);
  }

  private void setBeginDelegate()
  {
    AppUICollider.On();
    this.onOut((GameObjectDelegate) (_ => MonoSingleton<StaticMenu>.Instance.Finish()));
  }

  private void setPageTop()
  {
    AppUICollider.On();
    this.onOut((GameObjectDelegate) (_ => AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top)));
  }
}
