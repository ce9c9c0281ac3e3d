/*
 * Shows one inventory item's icon, description and the player's held count in a dialog panel.
 * Setup accepts only consumable, other and training item types that carry an option ID; anything
 * else raises an assert and leaves the panel unchanged. The icon is loaded under the caller's
 * download tag. The held count falls back to zero when the player has no record of the item. The
 * second Setup overload unpacks an item event info object into the same path.
 */
using UnityEngine;
using Comm.Core.Api;

public class DialogContM_ItemInfo : MonoAutoHierarchy
{
    //========================================================
    /// <summary>Texture</summary>
    [UnityEngine.Serialization.FormerlySerializedAs("m_texture")]
    [SerializeField] private UITexture m_texture;
    /// <summary>説明文</summary>
    [UnityEngine.Serialization.FormerlySerializedAs("m_labelDetail")]
    [SerializeField] private UILabel m_labelDetail;
    /// <summary>所持数ラベル</summary>
    [UnityEngine.Serialization.FormerlySerializedAs("m_labelHaveNum")]
    [SerializeField] private UILabel m_labelHaveNum;
    //========================================================
    /// <summary>子要素の取得 とりあえず全部引っ張ってくる</summary>
    override protected void Reset()
    {
        // Reset is the Unity editor callback for adding or resetting the component, so these
        // bindings are made in the editor and saved as serialized references; the texture is
        // looked up without a child name, the labels by name.
        this.setHierarchy(out this.m_texture);
        this.setHierarchy(out this.m_labelDetail, "Label_Text");
        this.setHierarchy(out this.m_labelHaveNum, "Label_PossessionNum");
    }
    /// <summary>アイテムリストの表示</summary>
    /// <param name="type">アイテムの種類</param>
    /// <param name="option_id">アイテムのオプションID</param>
    /// <param name="tagName">ダウンロードタグ</param>
    public void Setup
        (int type
        , int? option_id
        , string tagName)
    {
        Sys.ItemType sysType = (Sys.ItemType)type;
        // Every other item type is rejected below, even if option_id is set.
        bool isItemType = sysType == Sys.ItemType.ConsumeItem || sysType == Sys.ItemType.OthersItem || sysType == Sys.ItemType.TrainingItem;
        if (!option_id.HasValue || !isItemType) {
            /// ここにきたらアウト報告だけ出して抜ける
            App.Assert("[DialogContM_ItemInfo]設定しようとしているものがアイテムではありません.");
            return;
        }

        /// テクスチャー設定
        string icon_path = SysPath.GetIcon
            (type
            , option_id);
        // The tag passed by the caller is handed to the loader with the icon path, so the icon is
        // loaded within that download group.
        m_texture.mainTexture = AppResourceManager.Load<Texture>(icon_path, tagName);

        /// 説明文
        string detail = SysString.GetItemDetail(option_id.Value);
        m_labelDetail.text = detail;

        /// 所持数
        int have = 0;
        // A missing user item record means the player owns none, so the count stays 0.
        GenericObjects.User.UItem.UItemObject uitem = SysUser
            .GetItemObject(option_id.Value);
        if (uitem != null) {
            have = uitem.num;
        }
        // The unit string comes from the same type and option ID, so the count is shown with that
        // item's unit.
        m_labelHaveNum.text = Sys.GetFixedString(
              m_labelHaveNum
            , have
            , SysString.GetRewardUnit(type, option_id)
        );
    }
    public void Setup(GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info, string tagName)
    {
        // Both fields are forwarded unchecked, so an event entry that is not an item, or has no
        // option ID, hits the assert in the main overload.
        this.Setup(
            info.type
            , info.option_id
            , tagName
        );
    }
}
