/*
 * Prepares and opens a member card zoom screen. DownloadResource queues three UI prefabs and one
 * card image for each slot of the first favorite deck, then downloads them all under the scene
 * tag. Init waits for the string category and creates the zoom prefab under the main layer and the
 * UI prefab under the footer. UpdateStart starts both components and depends on Init having run,
 * because it reads the instances Init assigns. UnloadResource releases every asset under the same
 * tag along with the string category.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneMemberConnectCard : AppScene<AppSceneMemberConnectCard>, IAppScene
{
	public const string TagName = "MemberConnectCard";

	private const string PathMemberZoom = "Prefab/UI/Member/Member_Zoom.prefab";

	private const string PathMemberZoomItem = "Prefab/UI/Member/Member_Zoom_Item.prefab";

	private const string PathMemberZoomUI = "Prefab/UI/Member/Member_Zoom_UI.prefab";

	/// <summary>
	/// Holds the asset paths gathered by DownloadResource and checkDisplayChara; download then
	/// fetches all of them in a single pass.
	/// </summary>
	private List<string> m_downloadPath = new List<string>();

	public GameObject MemberZoom { get; private set; }

	public GameObject MemberZoomItem { get; private set; }

	public GameObject MemberZoomUI { get; private set; }

	private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[1]
	{
        FixedStringAppCategory.ID.Member
    };

	protected override void onAwake()
	{
	}

	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	public void FromBack(int enumId)
	{
	}

	public IEnumerator DownloadResource()
	{
		m_downloadPath.Add("Prefab/UI/Member/Member_Zoom.prefab");
		m_downloadPath.Add("Prefab/UI/Member/Member_Zoom_Item.prefab");
		m_downloadPath.Add("Prefab/UI/Member/Member_Zoom_UI.prefab");
		// This call has to come before download so the six card image paths go into the same batch
		// as the prefabs.
		checkDisplayChara();
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();
		download(m_downloadPath);
		yield return null;
	}

	private void download(List<string> paths)
	{
		int count = paths.Count;
		for (int i = 0; i < count; i++)
		{
			// Each asset is tagged with the scene tag so that ReleaseTags in UnloadResource frees
			// all of them together.
			AppResourceManager.Download(paths[i], "MemberConnectCard");
		}
	}

	public void UnloadResource()
	{
		AppTagManager.ReleaseTags("MemberConnectCard");
		SysString.UnloadCategory(stringIdList);
	}

	public IEnumerator Init()
	{
		int _stringCount = stringIdList.Length;
		for (int i = 0; i < _stringCount; i++)
		{
			// Loads one category at a time and checks again each frame, so the prefabs below are
			// created only after their strings are available.
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
			while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[i]))
			{
				yield return null;
			}
		}
		MemberZoom = AppUIManager.CreateInstance("Prefab/UI/Member/Member_Zoom.prefab", App.UI.Main, "MemberConnectCard");
		MemberZoomUI = AppUIManager.CreateInstance("Prefab/UI/Member/Member_Zoom_UI.prefab", App.UI.Footer, "MemberConnectCard");
		yield return null;
	}

	public void UpdateStart()
	{
		AppUICollider.On();
		// Both instances come from Init, so running this before Init would find no objects.
		MemberZoom.GetComponent<MemberConnectCardMain>().OnStart();
		MemberZoomUI.GetComponent<MemberConnectCardUI>().OnStart();
		setAndroidBackButton();
	}

	private void checkDisplayChara()
	{
		// Only the first favorite deck is read to decide which card images to prefetch.
		Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject uDeckFavoriteObject = SysUser.Instance.u_deck_favorite[0];
		long?[] unitArray = SysUser.GetUnitArray(Sys.UnitType.Favorite, uDeckFavoriteObject.deck_no);
		int num = unitArray.Length;
		// Always adds exactly six paths, one for each slot. A slot beyond the deck array, or one
		// whose number is empty or has no card, falls back to GetCard04(-1). For example, a deck
		// array of four entries gives four card lookups and two fallback paths.
		for (int i = 0; i < 6; i++)
		{
			string text = string.Empty;
			if (num <= i)
			{
				text = SysPath.GetCard04(-1);
			}
			else
			{
				Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObject = unitArray[i].HasValue ? SysUser.GetCardObject(unitArray[i].Value) : null;
				if (uCardObject != null)
				{
					text = SysPath.GetCard04(uCardObject.card_id);
				}
				else
				{
					text = SysPath.GetCard04(-1);
				}
			}
			m_downloadPath.Add(text);
		}
	}

	private void setAndroidBackButton()
	{
		AppAndroidBackManager.SetDelegate(delegate
		{
			// The back key does anything only while the UI collider is off. It then plays the
			// close sound, turns the collider back on and moves to the unit fan screen.
			if (!AppUICollider.IsOn)
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
				AppUICollider.On();
				AppSceneManager.Next(AppScreen.ScreenType.Member_Unit_Fan);
			}
		});
	}
}
