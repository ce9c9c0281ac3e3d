/*
 * Fills a confirmation panel for moving selected cards between the member list and storage.
 * OnStart first writes the labels through labelSet, which picks the count arithmetic by DialogType
 * and formats each count with cardCountSetPosi or cardCountSetNega. On its first call OnStart also
 * builds a fixed pool of icon slots. Every call then shows one slot per selected card ID and hides
 * the rest, so the same pool is reused each time the panel opens.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 劇団員所属先変更確認.
/// </summary>
public class MemberConfirmMove : MonoBehaviour
{
    #region // Inspecter.

    /// <summary>
    /// テキスト情報基底クラス.
    /// </summary>
    [System.Serializable]
    private class LabelBase
    {
        /// <summary>
        /// ラベル.
        /// </summary>
        [HeaderAttribute("ラベル")]
        [SerializeField]
        private UILabel m_label = null;

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text
        {
            // Wraps a single UILabel so it can be grouped in the inspector; reading or writing
            // Text goes straight to that label.
            get
            {
                return m_label.text;
            }
            set
            {
                m_label.text = value;
            }
        }
    }

    /// <summary>
    /// テキスト情報ラベル.
    /// </summary>
    [HeaderAttribute("テキスト")]
    [SerializeField]
    private LabelBase m_labelText = null;

    /// <summary>
    /// 劇団員一覧枚数.
    /// </summary>
    [HeaderAttribute("劇団員一覧枚数")]
    [SerializeField]
    private LabelBase m_labelMemberNum = null;

    /// <summary>
    /// 控室枚数.
    /// </summary>
    [HeaderAttribute("控室枚数")]
    [SerializeField]
    private LabelBase m_labelStorageNum = null;

    /// <summary>
    /// 選択枚数.
    /// </summary>
    [HeaderAttribute("選択枚数")]
    [SerializeField]
    private LabelBase m_labelCardNum = null;

    /// <summary>
    /// リンクアイコン.
    /// </summary>
    [HeaderAttribute("リンクアイコン")]
    [SerializeField]
    private GameObject m_linkIcon = null;

    /// <summary>
    /// グリッド.
    /// </summary>
    [HeaderAttribute("グリッド")]
    [SerializeField]
    private GameObject m_grid = null;

    #endregion // Inspecter.

    #region // 非公開定数.

    /// <summary>
    /// 最大枚数
    /// </summary>
    private const int MaxSelectCount = 20;

    /// <summary>
    /// 一覧個数確認時の共通Label
    /// </summary>
    private const string commonLabel = "{0}{1}[323232FF]/{2}({0}{3}{4}[323232FF])";
    #endregion // 非公開定数.

    #region // 非公開変数.

    /// <summary>
    /// 初期化フラグ
    /// </summary>
    private bool m_initFlag = false;

    /// <summary>
    /// オブジェクト生成一時保管用リスト
    /// </summary>
    private List<GameObject> m_createObjList = new List<GameObject>();
    #endregion // 非公開変数.

    /// <summary>
    /// 初期設定.
    /// </summary>
    /// <param name="selectCardIdList_">選択リスト</param>
    /// <param name="dialogType_">ダイアログ種類</param>
    public void OnStart(List<int> selectCardIdList_, DialogType dialogType_)
    {
        // This count drives both the label arithmetic and how many slots are shown. With a count
        // of 0 every slot is hidden, and IDs past the twentieth get no slot.
        int selectCount = selectCardIdList_.Count;

        // ラベルを設定
        labelSet(selectCount, dialogType_);
        
        // 初期化フラグがFalseであれば初期化生成処理
        if (m_initFlag == false)
        {
            // リンクアイコン
            // カードアイコン作成
            GameObject cardIconObj = AppUIManager.CreateInstance(
                "Prefab/UI/CardIcon/CardIcon",
                m_linkIcon,
                "Member");

            // The card icon is created under m_linkIcon before any copy is made, so every clone
            // below carries its own icon as child 0, which the display loop reads. Slot 0 of the
            // pool is the template object itself, not a copy. NGUITools.AddChild resets a clone's
            // local scale, which is why the loop copies the template's scale.
            GameObject obj = m_linkIcon;

            // 一時保管用リストに保管する
            m_createObjList.Add(obj);

            // リンクアイコンが起点なので1から
            for (int i = 1; i < MaxSelectCount; i++)
            {
                // Gridの配下に作る
                GameObject copyObj = NGUITools.AddChild(m_grid, m_linkIcon);

                // Scale初期化
                copyObj.GetComponent<Transform>().localScale = m_linkIcon.GetComponent<Transform>().localScale;

                // Pool order matches selection order: index i holds the slot for the i-th selected
                // ID, giving 20 slots in all, the template plus 19 copies.
                m_createObjList.Add(copyObj);
            }

            // Set only after the pool is full, so later calls skip creation and reuse the same 20
            // objects instead of adding more under the grid.
            m_initFlag = true;
        }

        // 表示非表示処理
        for (int i = 0; i < MaxSelectCount; i++)
        {
            // スコープ解決
            GameObject copyObj = m_createObjList[i];
            // Relies on the icon created at first setup being the first child of every slot,
            // template and copies alike.
            GameObject cardIconObj = copyObj.transform.GetChild(0).gameObject;

            // 選択枚数より少なければ
            if (i < selectCount)
            {
                // アクティブにする
                copyObj.SetActive(true);

                // カード設定
                // アイコンのスクリプト取得
                var cardIconScript = cardIconObj.GetComponent<UICardIcon>();
                // ＩＤ設定
                cardIconScript.SetTexture(selectCardIdList_[i], true, "Member");
            }
            else
            {
                // 非アクティブにする
                copyObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// ラベル設定処理.
    /// </summary>
    /// <param name="selectCount_">選択枚数.</param>
    /// <param name="dialogType_">ダイアログ種類.</param>
    private void labelSet(int selectCount_, DialogType dialogType_)
    {
        // 文言
        string text = string.Empty;
        // キャラ枚数
        int memberCount = 0;
        // ストレージ枚数
        int storageCount = 0;

        // Example for MemberList with 50 member cards, 10 in storage and 3 selected: the member
        // label shows 47 in the blue tag with -3, and the storage label shows 13 in the pink tag
        // with +3. Any other dialog value leaves the text empty and both count labels unchanged.
        switch (dialogType_)
        {
            case DialogType.MemberList:
                // 劇団一覧に移動します
                text = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Text10);
                // 枚数計算
                memberCount = MonoSingleton<MemberManager>.Instance.MemberCardCount - selectCount_;
                storageCount = MonoSingleton<MemberManager>.Instance.StorageCardCount + selectCount_;
                // カードの枚数を設定する(現在－選択枚数/上限)
                cardCountSetNega(
                    m_labelMemberNum,
                    memberCount,
                    MonoSingleton<MemberManager>.Instance.MaxPossessionMember,
                    selectCount_);
                // 控室に枚数設定
                cardCountSetPosi(
                    m_labelStorageNum,
                    storageCount,
                    MonoSingleton<MemberManager>.Instance.MaxPossessionStorage,
                    selectCount_);
                break;
            // Mirror of the case above: the selected cards are added to the member total and taken
            // from the storage total.
            case DialogType.StorageList:
                // 控室に移動します
                text = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Text11);
                // 枚数設定
                memberCount = MonoSingleton<MemberManager>.Instance.MemberCardCount + selectCount_;
                storageCount = MonoSingleton<MemberManager>.Instance.StorageCardCount - selectCount_;
                // カードの枚数を設定する
                cardCountSetPosi(
                    m_labelMemberNum,
                    memberCount,
                    MonoSingleton<MemberManager>.Instance.MaxPossessionMember,
                    selectCount_);
                // 控室に枚数設定
                cardCountSetNega(
                    m_labelStorageNum,
                    storageCount,
                    MonoSingleton<MemberManager>.Instance.MaxPossessionStorage,
                    selectCount_);
                break;
        }

        m_labelText.Text = text;
        // Shows the selection against the fixed cap; for example, 3 selected gives 3/20.
        m_labelCardNum.Text = selectCount_.ToString() + "/" + MaxSelectCount.ToString();
    }

    /// <summary>
    /// カードの枚数を設定する(現在+選択枚数/上限)(変動色：ピンク).
    /// </summary>
    /// <param name="labelBase_">ラベル.</param>
    /// <param name="posCardCount_">カードの現在枚数.</param>
    /// <param name="maxCardCount_">カードの上限枚数.</param>
    /// <param name="selectCount_">現在枚数計算値.</param>
    private void cardCountSetPosi(LabelBase labelBase_, int posCardCount_, int maxCardCount_, int selectCount_)
    {
        // commonLabel takes the color tag as {0}, the count as {1}, the limit as {2}, the sign as
        // {3} and the selection as {4}. With count 13, limit 100 and 3 selected it yields
        // [FF0099FF]13[323232FF]/100([FF0099FF]+3[323232FF]), switching back to the [323232FF]
        // color for the separators.
        labelBase_.Text = string.Format(commonLabel,
            "[FF0099FF]",
            posCardCount_,
            maxCardCount_,
            "+",
            selectCount_
            );
    }

    /// <summary>
    /// カードの枚数を設定する(現在-選択枚数/上限)(変動色：青).
    /// </summary>
    /// <param name="labelBase_">ラベル.</param>
    /// <param name="posCardCount_">カードの現在枚数.</param>
    /// <param name="maxCardCount_">カードの上限枚数.</param>
    /// <param name="selectCount_">現在枚数計算値.</param>
    private void cardCountSetNega(LabelBase labelBase_, int posCardCount_, int maxCardCount_, int selectCount_)
    {
        // Same layout as cardCountSetPosi with the blue tag and a minus sign; for example, 47,
        // limit 100 and 3 selected gives [1374E1FF]47[323232FF]/100([1374E1FF]-3[323232FF]).
        labelBase_.Text = string.Format(commonLabel,
            "[1374E1FF]",
            posCardCount_,
            maxCardCount_,
            "-",
            selectCount_
            );
    }

    /// <summary>
    /// ダイアログタイプ.
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// In labelSet the selected cards are subtracted from the member count and added to the
        /// storage count.
        /// </summary>
        MemberList,
        /// <summary>
        /// In labelSet the selected cards are added to the member count and subtracted from the
        /// storage count.
        /// </summary>
        StorageList
    }
}
