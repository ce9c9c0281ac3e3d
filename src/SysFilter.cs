/*
 * Defines the numeric filter values used for card lists and derives the list of acts from the card
 * master data. GetActList calls GetMaxAct, which scans every card's section_id.
 */
using System.Collections.Generic;

/// <summary>
/// ソートやフィルターのIndexにアクセスするときの数字用スコープ
/// </summary>
public static partial class Sys
{
    /// <summary>
    /// フィルター列挙
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// 所属ユニット
        /// このクラスは数値を使う時だけ使用する
        /// </summary>
        public enum Class
        {
            All = 0,
            Spring = 1,
            Summer = 2,
            Autumn = 3,
            Winter = 4,
        }

        /// <summary>
        /// 年次
        /// </summary>
        public enum Year
        {
            /// <summary>
            /// All here is 2019, not 0 as in the other filters, so it is one past the concrete
            /// years 2017 and 2018.
            /// </summary>
            All = 2019,
            y2017 = 2017,
            y2018 = 2018,
        }

        /// <summary>
        /// 入手状況
        /// </summary>
        public enum ObtainState
        {
            All = 0,    // 全部
            Yet = 1,    // 取得していない
        }



        public enum Act
        {
            All = 0,
            Act1 = 1,
            Act2 = 2,
            Act3 = 3,
            Act4 = 4,
        }
    }

    /// <summary>
    /// カードマスタの中で最大の第何部かを取得する
    /// </summary>
    /// <returns></returns>
    public static int GetMaxAct()
    {
        // Starting at 1 means an empty card master, or one whose section_id values are all below
        // 1, still reports one act.
        int maxAct = 1;
        var cards = SysMaster.Instance.m_card;
        for (int i = 0, length = cards.Length; i < length; ++i)
        {
            if (maxAct < cards[i].section_id)
            {
                maxAct = cards[i].section_id;
            }
        }
        return maxAct;
    }

    /// <summary>
    /// 第1部から最大の部までの一覧を取得する
    /// </summary>
    /// <returns></returns>
    public static List<int> GetActList()
    {
        var actList = new List<int>();
        // Builds 1..max; for example, a highest section_id of 3 gives [1, 2, 3]. GetMaxAct runs
        // once, in the loop initializer.
        for (int i = 0, max = GetMaxAct(); i < max; ++i)
        {
            actList.Add(i + 1);
        }
        return actList;
    }
}
