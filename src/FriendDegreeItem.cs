/*
 * Shows one title image in the friend info dialog: Create instantiates the item prefab under a
 * parent and returns its component, and Setup loads the texture for a title id under the "Friend"
 * tag.
 */
using UnityEngine;

/// <summary>フレンド一覧の称号アイテム</summary>
public class FriendDegreeItem : MonoBehaviour
{
    [SerializeField]
    UITexture m_texture;

    //- public ------------------------------
    /// <summary>セットアップ</summary>
    public void Setup(int titleId)
    {
        m_texture.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetTitle(titleId), "Friend");
    }

    /// <summary>作成</summary>
    public static FriendDegreeItem Create(GameObject parent)
    {
        var      obj = AppUIManager.CreateInstance("Prefab/UI/Friend/DialogContW_FriendInfo_Item.prefab", parent, "Friend");
        var scroll_item = obj.GetComponent<FriendDegreeItem>();
        return scroll_item;
    }
}
