using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// XXXにアセット作成できるようにする
/// </summary>
[CreateAssetMenu(fileName = "StorySummaryDatas(do not touch)", menuName = "CreateScriptableObject/CreateStorySummaryAsset")]
public class StorySummaryScriptableObject : ScriptableObject
{
    /// <summary>
    /// Serializable so Unity saves each entry inside the asset and shows it in the Inspector.
    /// </summary>
    [System.Serializable]
    public class SummaryData
    {
        /// <summary>
        /// イベントのID
        /// </summary>
        public int event_id;

        /// <summary>
        /// キャラクターの名前をつなげた文字列
        /// </summary>
        public string chara_text;

        /// <summary>
        /// あらすじの幕ナンバー
        /// </summary>
        public int act_num;

        /// <summary>
        /// 幕のあらすじ
        /// </summary>
        public string summary_text;

        /// <summary>
        /// このあらすじの幕に登場しているキャラクターのID
        /// </summary>
        public List<int> chara_ids = new List<int>();

    }

    public List<SummaryData> summaryDatas;


    /// <summary>
    /// あらすじの抽象データを追加
    /// </summary>
    /// <param name="data"></param>
    public void Add(SummaryData data)
    {
        if (summaryDatas == null)
        {
            // While the list is null the entry is dropped without any error, so nothing is stored
            // until Clear has been called or the asset holds a serialized list.
            return;
        }

        summaryDatas.Add(data);
    }

    /// <summary>
    /// 抽象データを削除
    /// </summary>
    public void Clear()
    {
        // Replaces the list with a new empty one instead of emptying it, which also makes a null
        // list usable again for Add.
        summaryDatas = new List<SummaryData>();
    }
}
