/*
 * Sample scene that builds prefab instances under resource tags and later frees them by tag name.
 * Init creates objects while a local Tag01 scope is open, calls load for more objects and a nested
 * scope, then creates one Tag03 object after the scope closes. UnloadResource releases the tags
 * one name at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneResourceTagSample : AppScene<AppSceneResourceTagSample>, IAppScene
{
	public const string TagName = "ResourceTagSample";

	protected override void onAwake()
	{
	}

	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
		// Jumping into this scene is not supported, and any call fails the assertion.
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
		// Release goes by tag name only, and Tag03 is the tag given to obj7, which Init creates
		// outside the local scope.
		AppTagManager.ReleaseTags("Tag01");
		AppTagManager.ReleaseTags("Tag02");
		AppTagManager.ReleaseTags("Tag03");
	}

	public IEnumerator Init()
	{
		string prefabName = "Prefab/UI/Mypage/Mypage_Banner_Item";
		// The using block disposes the local tag scope when it ends, even when an exception leaves
		// it, so obj7 below is created after the scope has closed.
		using (AppTagManager.CreateLocal("Tag01"))
		{
			GameObject obj1 = AppUIManager.CreateInstancePanel(prefabName, "Tag01");
			obj1.name = "Obj01_Tag01";
			GameObject obj2 = AppUIManager.CreateInstance(prefabName, obj1, "Tag01");
			obj2.name = "Obj02_Tag01";

			load(prefabName);

			GameObject obj6 = AppUIManager.CreateInstance(prefabName, App.UI.Overlay, UIAnchor.Side.TopLeft, "Tag01");
			obj6.name = "Obj06_Tag01";
		}

		GameObject obj7 = AppUIManager.CreateInstancePanel(prefabName, "Tag03");
		obj7.name = "Obj07_Tag03";

		yield return null;
	}

	private void load(string prefabName)
	{
		GameObject obj3 = AppUIManager.CreateInstancePanel(prefabName, "Tag01");
		obj3.name = "Obj03_Tag01";
		using (AppTagManager.CreateLocal("Tag2"))
		{
			GameObject obj4 = AppUIManager.CreateInstancePanel(prefabName, "Tag01");
			obj4.name = "Obj04_Tag02";
		}
		GameObject obj5 = AppUIManager.CreateInstancePanel(prefabName, "Tag01");
		obj5.name = "Obj05_Tag01";
	}

	public void UpdateStart()
	{
	}
}
