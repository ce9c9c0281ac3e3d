/*
 * Contract for scenes AppSceneManager drives: entry by next, jump or back, resource download and
 * unload, coroutine init, and an update-start hook.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// AppSceneManagerが駆動するシーンのインターフェース
/// </summary>
public interface IAppScene
{
	void FromNext( AppScreen.ScreenType screen, Dictionary<string, object> args );
	void FromJump( AppScreen.ScreenType screen );
	void FromBack( int enumId );
	IEnumerator DownloadResource();
	void UnloadResource();
	IEnumerator Init();
	void UpdateStart();
}
