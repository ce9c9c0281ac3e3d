/*
 * Connects the game's player and friend data to the Lobi SDK. It signs the player up or renames
 * them depending on whether they are already signed in, sets the profile icon once per saved data,
 * pushes a prefixed friend list to chat, and opens the public group list. The sign-up, rename and
 * icon calls pass the singleton's GameObject name as their first argument.
 */
using System;
using UnityEngine;

public class LobiManager : MonoSingleton<LobiManager>
{
	public const string KEYUPDATELOBIICON = "KEYUPDATELOBIICON";
	public const string KEYUPDATELOBINAME = "KEYUPDATELOBINAME";

	void Start()
	{
	}

	public void SignIn()
	{
		if (!Kayac.Lobi.SDK.LobiCoreBridge.IsSignedIn())
		{
			// Only a player who is not yet signed in is registered, using the name, encrypted
			// external id and IV held by SysUser.
			Kayac.Lobi.SDK.LobiCoreAPIBridge.SignupWithBaseName(LobiManager.Instance.gameObject.name, "", SysUser.Instance.player_name, SysUser.Instance.crypted_external_id, SysUser.Instance.iv);
		}
	}

	public void UpdateUserName()
	{
		if (Kayac.Lobi.SDK.LobiCoreBridge.IsSignedIn())
		{
			Kayac.Lobi.SDK.LobiCoreAPIBridge.UpdateUserName(LobiManager.Instance.gameObject.name, "", SysUser.Instance.player_name);
		}
	}

	//Lobi画像更新
	public static void UpdateLobiIcon()
	{
		// A value of 0 means the icon has not been sent yet. The flag is set to 1 below even when
		// no icon was sent, so later calls never retry.
		int flg = AppSaveDataManager.GetInt(KEYUPDATELOBIICON, 0);
		if (flg == 0)
		{
			// The icon is chosen from the first card of the first favorite deck.
			int cardId = SysUser.GetCardObject(SysUser.Instance.u_deck_favorite[0].card_no_1).card_id;
			if (cardId > 0)
			{
                Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardMaster = SysMaster.GetCardObject(cardId);
				int charaId = cardMaster.chara_id;
				int variationNo = cardMaster.variation_no;
				// Both ids are padded to three digits, so chara 5 with variation 12 gives
				// lobiicon_005_012.png under the private path.
				string LobiIconImagePath = string.Format(AppAssetManager.PathPrivate + "resource/img/lobiicon/lobiicon_{0:000}_{1:000}.png", charaId, variationNo);
				Kayac.Lobi.SDK.LobiCoreAPIBridge.UpdateUserIcon(LobiManager.Instance.gameObject.name, "", LobiIconImagePath);
			}
			//セーブ
			AppSaveDataManager.SetInt(KEYUPDATELOBIICON, 1);
			AppSaveDataManager.Save();
		}
	}

	public static void UpdateFriendsList()
	{
		Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friends = Comm.ApiCommManager.Instance.DataStoreReader.friendBundleData.friendList;
		int friendNum = friends.Length;

		//フレンドいない
		if (friendNum == 0) 
		{
			// With no friends, a one-element array holding an empty string is sent instead of an
			// empty array.
			string[] friendsList = new string[] { "" };
			Kayac.Lobi.SDK.LobiChatBridge.SetFriendsList(friendsList);
		}
		else
		{
			string[] friendsList = new string[friendNum];
			for (int i = 0; i < friendNum; i++)
			{
                string serverKey = string.Empty;
                // None and any unlisted environment leave the prefix empty, so the bare public_id
                // is sent.
                switch (Comm.ApiCommManager.Instance.Environment)
                {
                    case Comm.Api.enEnv.None:
                        break;
                    case Comm.Api.enEnv.Tst:
                        serverKey = "tst_lobi_";
                        break;
                    case Comm.Api.enEnv.Dbg:
                        serverKey = "dbg_lobi_";
                        break;
                    case Comm.Api.enEnv.Stg:
                        serverKey = "stg_lobi_";
                        break;
                    case Comm.Api.enEnv.Dev:
                        serverKey = "dev_lobi_";
                        break;
                    case Comm.Api.enEnv.Jdg:
                        serverKey = "jdg_lobi_";
                        break;
                    case Comm.Api.enEnv.Pro:
                        serverKey = "pro_lobi_";
                        break;
                    case Comm.Api.enEnv.Fix:
                        serverKey = "fix_lobi_";
                        break;
                    default:
                        break;
                }
                // For example, Stg with public_id 123 gives "stg_lobi_123".
                friendsList[i] = serverKey + friends[i].public_id.ToString();
			}
			Kayac.Lobi.SDK.LobiChatBridge.SetFriendsList(friendsList);
		}

	}

	public static void OpenChat()
	{
		Kayac.Lobi.SDK.LobiChatBridge.PresentGroupListWithGroupListType(Kayac.Lobi.SDK.LobiChatBridge.GroupListType.Public);
	}
}
