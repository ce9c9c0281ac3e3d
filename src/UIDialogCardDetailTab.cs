using UnityEngine;
using Comm.Core.Api.GenericObjects;

/// <summary>
/// 詳細画面のキャラクター情報画像タブ
/// </summary>
public class UIDialogCardDetailTab : MonoBehaviour
{
    /// <summary>
    /// タブの当たり判定
    /// </summary>
    [UnityEngine.SerializeField]
    BoxCollider col;

    /// <summary>
    /// タブの状態表示Prefab
    /// </summary>
    [UnityEngine.SerializeField]
    UISprite sprite;

    /// <summary>
    /// タブが押された際の処理の設定
    /// </summary>
    /// <param name="click">設定処理</param>
    public void Setup(System.Action click)
    {
        //タブが押されたら入力する処理
        AppClickSoundEventTab.Get(col.gameObject).onClick += (go) =>
        {
            // The tab marks itself selected before running the callback; deselecting the other
            // tabs is left to that callback.
            Enable(true);

            if(click != null)
            {
                click();
            }
        };
    }

    /// <summary>
    /// タブの選択状態表示処理
    /// </summary>
    /// <param name="enable">選択状態</param>
    public void Enable(bool enable)
    {
        // Sprite "TabBtn_1" is selected and "TabBtn_0" unselected.
        sprite.spriteName = "TabBtn_" + (enable ? "1" : "0");
    }
}
