/*
 * Builds the display text for rewards and provides a small list filter. Reward converts both API
 * reward object types into RewardData, maps item types to reward groups, sums the amounts per
 * group and formats one line per group. It uses separate patterns for a single receive,
 * receive-all and expired presents. Names, units and patterns come from the fixed string tables.
 * FilterList splits a copied list by a predicate, passing rejected items to one callback and the
 * final survivors to another.
 */
using System.Collections.Generic;

public class PresentString {

    public static class Reward {

        /// <summary>
        /// 報酬の種類.
        /// </summary>
        public enum RewardGroup {
            Diamond = 1, //ダイヤ
            Coin = 2,    //コイン
            FriendPoint = 3, //フレンドポイント
            Card = 4,        //カード
            VotePoint = 5, //投票ポイント
            Item = 6,        //その他アイテム
        }

        /// <summary>
        /// Common shape for rewards from either API type. optionId is nullable and is passed
        /// through unchanged to the name, unit and icon lookups.
        /// </summary>
        public class RewardData {
            public int itemType;
            public int? optionId;
            public int num;
            public RewardData( int itemType_, int? optionId_, int num_ ) {
                itemType = itemType_;
                optionId = optionId_;
                num = num_;
            }
        }

        /// <summary>
        /// Copies type, option_id and num field by field; the two overloads differ only in their
        /// input type. An empty array gives an empty result.
        /// </summary>
        public static class RewardAdapter {
            public static RewardData[] GetList(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] list_  ) {
                var len = list_.Length;
                var list = new List<RewardData>();

                for(int i = 0; i < len; ++i) {
                    list.Add(new RewardData( list_[i].type,list_[i].option_id,list_[i].num) );
                }
                return list.ToArray();
            }
            public static RewardData[] GetList(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] list_) {
                var len = list_.Length;
                var list = new List<RewardData>();

                for (int i = 0; i < len; ++i) {
                    list.Add(new RewardData(list_[i].type, list_[i].option_id, list_[i].num));
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// 報酬受け取り時のタイプ.
        /// </summary>
        public enum AcceptType {
            One = 0, //単体.
            All = 1, //全て.
        }

        /// <summary>
        /// 報酬の種類からグループを取得.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        public static int GetRewardGroup(int itemType_) {
            // Types 1, 2 and 3 map to the groups with the same numbers, 20 and 27 both map to
            // Card, 24 maps to VotePoint, and any other type falls into Item.
            switch (itemType_) {
                case 1: return ((int)RewardGroup.Diamond);
                case 2: return ((int)RewardGroup.Coin);
                case 3: return ((int)RewardGroup.FriendPoint);
                case 20: return ((int)RewardGroup.Card); //card
                case 24: return ((int)RewardGroup.VotePoint); //投票ポイント
                case 27: return ((int)RewardGroup.Card); //シナジーカード(最大レベルアップ)

                default: return ((int)RewardGroup.Item);
            }
        }

        /// <summary>
        /// プレゼントで持つ全ての報酬を取得.
        /// </summary>
        /// <param name="rewardList_">プレゼントで持つ報酬リスト.</param>
        /// <returns>表示用の報酬テキスト.</returns>
        public static string GetRewardAll( Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] rewardList_) {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupAll);
        }

        /// <summary>
        /// 所持アイテムで持つ全ての報酬を取得.
        /// </summary>
        /// <param name="rewardList_">プレゼントで持つ報酬リスト.</param>
        /// <returns>表示用の報酬テキスト.</returns>
        public static string GetRewardAll(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] rewardList_) {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupAll);
        }

        /// <summary>
        /// 期限切れの報酬テキストを取得.
        /// </summary>
        /// <param name="rewardList_">プレゼントで持つ報酬リスト.</param>
        public static string GetRewardTimeOver(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] rewardList_) {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupTimeOver);
        }

        /// <summary>
        /// 期限切れの報酬テキストを取得.
        /// </summary>
        /// <param name="rewardList_">プレゼントで持つ報酬リスト.</param>
        public static string GetRewardTimeOver(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] rewardList_) {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupTimeOver);
        }

        /// <summary>
        /// 報酬をグループ化してテキスト作成.
        /// </summary>
        /// <param name="rewardList_">報酬リスト.</param>
        /// <param name="rewardFunc_">テキストパターン毎に作成する関数.</param>
        private static string getRewardGroup(RewardData[] rewardList_,System.Func<int,int,string> rewardFunc_) {
            // Sums num per group, then emits one line per group through rewardFunc_. Example:
            // Diamond 5, type 20 with 1 and type 27 with 2 become Diamond 5 and Card 3, giving two
            // lines. An empty list gives an empty string.
            string str = string.Empty;
            // br stays empty for the first line and becomes a newline after it, so lines are
            // separated without a leading or trailing newline.
            string br = string.Empty;
            var len = rewardList_.Length;
            if (len < 1) { return str; }

            var rewardDic = new Dictionary<int, int>();
            for (int i = 0; i < len; ++i) {
                var itemType = GetRewardGroup(rewardList_[i].itemType);
                var num = rewardList_[i].num;
                if (rewardDic.ContainsKey(itemType) == true) {
                    rewardDic[itemType] += num;
                } else {
                    rewardDic.Add(itemType,num);
                }
            }

            if(rewardDic.Count < 1) { return str; }
            // Lines follow the dictionary's key order.
            var keys = new List<int>(rewardDic.Keys);
            var keyLen = keys.Count;
            for (int i = 0; i < keyLen; ++i) {
                str += br + rewardFunc_(keys[i], rewardDic[keys[i]]);
                if (i == 0) { br = "\n"; }
            }

            return str;
        }


        /// <summary>
        /// プレゼントを受け取った際に表示する報酬の名前を取得.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        /// <param name="optionId_">見た目を作るためのID.</param>
        /// <param name="num_">個数.</param>
        /// <param name="type_">受け取りタイプ.</param>
        public static string GetRewardName(int itemType_, System.Nullable<int> optionId_, int num_, AcceptType type_ = AcceptType.One) {
            // Name and unit both come from itemType_ and optionId_; type_ only picks the format
            // pattern.
            string str;
            if (type_ == AcceptType.All) {
                str = rewardAll(GetName(itemType_, optionId_), num_,GetSuffix(itemType_,optionId_));
            } else {
                str = rewardOne(GetName(itemType_, optionId_), num_, GetSuffix(itemType_, optionId_));
            }
            return str;
        }

        /// <summary>
        /// 報酬のアイコンを取得.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        /// <param name="optionId_">見た目を作るためのID.</param>
        /// <param name="tagName_">アセットバンドルの読み込みタグ.</param>
        public static UnityEngine.Texture GetIcon(int itemType_, System.Nullable<int> optionId_,string tagName_) {
            return AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetIcon(itemType_,optionId_), tagName_);
        }

        /// <summary>
        /// 報酬の接尾を取得.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        /// <param name="optionId_">見た目を作るためのID.</param>
        public static string GetSuffix(int itemType_, System.Nullable<int> optionId_) {
            return SysString.GetRewardUnit(itemType_,optionId_);
        }

        /// <summary>
        /// 報酬の名前を取得.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        /// <param name="optionId_">見た目を作るためのID.</param>
        public static string GetName(int itemType_, System.Nullable<int> optionId_) {
            return SysString.GetRewardItem(itemType_, optionId_, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
        }

        /// <summary>
        /// 単体報酬のテキストフォーマット.
        /// </summary>
        /// <param name="name_">報酬名.</param>
        /// <param name="num_">個数.</param>
        /// <param name="unit_">単位.</param>
        private static string rewardOne(string name_, int num_, string unit_) {
            // Name, count and unit are passed as format arguments 0, 1 and 2, and the pattern
            // decides which of them appear.
            return  string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1411), name_, num_, unit_);
        }

        /// <summary>
        /// 複数報酬のテキストフォーマット.
        /// </summary>
        /// <param name="name_">報酬名.</param>
        /// <param name="num_">個数.</param>
        /// <param name="unit_">単位.</param>
        private static string rewardAll(string name_, int num_, string unit_) {
            return string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1413), name_, num_, unit_);
        }

        /// <summary>
        /// 有効期限切れ報酬のテキストフォーマット.
        /// </summary>
        /// <param name="name_">報酬名.</param>
        /// <param name="num_">個数.</param>
        /// <param name="unit_">単位.</param>
        private static string rewardTimeOver(string name_, int num_, string unit_) {
            return string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1413), name_, num_, unit_);
        }

        /// <summary>
        /// 報酬受け取りでグループ毎に取得する文字列.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        private static string getRewardGroupAll(int itemType_,int num_) {
            // Used by GetRewardAll, with the receive-all pattern applied to each group.
            return rewardGroup(itemType_,num_,rewardAll);
        }

        /// <summary>
        /// 有効期限が切れた報酬グループ毎に取得する文字列.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        private static string getRewardGroupTimeOver(int itemType_, int num_) {
            return rewardGroup(itemType_, num_, rewardTimeOver);
        }

        /// <summary>
        /// 報酬グループ毎に取得する文字列.
        /// </summary>
        /// <param name="itemType_">アイテムタイプ.</param>
        private static string rewardGroup(int itemType_, int num_,System.Func<string,int,string,string> func_) {
            // Picks the group's common name and unit string, then formats them through func_. Any
            // group not tested here, including Item, gets a generic name string instead of a
            // per-item name.
            if(itemType_ == (int)RewardGroup.Diamond ) {
                return func_(SysString.GetCommon(FixedStringAppStringCmn.ID.FreeDiamond), num_, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 319));
            }
            if(itemType_ == (int)RewardGroup.Coin) {
                return func_(SysString.GetCommon(FixedStringAppStringCmn.ID.Coin), num_, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 318));
            }
            if (itemType_ == (int)RewardGroup.Card) {
                return func_(SysString.GetCommon(FixedStringAppStringCmn.ID.Card), num_, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 318));
            }
            if (itemType_ == (int)RewardGroup.FriendPoint) {
                return func_(SysString.GetCommon(FixedStringAppStringCmn.ID.FriendPoint), num_, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 320));
            }
            if( itemType_ == (int)RewardGroup.VotePoint) {
                return func_(SysString.GetCommon(FixedStringAppStringCmn.ID.YellPt_01), num_, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 320));
            }
            return func_(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn,1605), num_, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 319));
        }
    }

    /// <summary>
    /// リストのフィルター処理クラス.
    /// </summary>
    /// <typeparam name="T">リストのタイプ.</typeparam>
    public class FilterList<T> {
        private List<T> m_list;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="list_">リスト.</param>
        public FilterList(List<T> list_) {
            // Works on a copy, so the caller's list is never changed. Example: for 1, 2, 3 and
            // Where(x => x > 1, rej), rej gets 1, and End(f) then calls f on 2 and 3.
            m_list = new List<T>(list_);
        }

        /// <summary>
        /// フィルター適用させる.
        /// </summary>
        /// <param name="func_">フィルタリング条件チェック.</param>
        /// <param name="notDel_">フィルタリングしない場合に行う処理.</param>
        public FilterList<T> Where(System.Func<T, bool> func_, System.Action<T> notDel_) {
            // Each item goes to exactly one side: it is kept in the new list or passed to notDel_.
            // Returns this so calls can be chained, and each later Where sees only the survivors.
            var len = m_list.Count;
            var newList = new List<T>();
            for (int i = 0; i < len; ++i) {
                if (func_(m_list[i]) == true) {
                    newList.Add(m_list[i]);
                } else {
                    notDel_(m_list[i]);
                }
            }
            m_list = newList;
            return this;
        }

        /// <summary>
        /// フィルタリング完了メソッド.
        /// </summary>
        /// <param name="trueDel_">最後に残ったリストをラスト処理.</param>
        public void End(System.Action<T> trueDel_) {
            // Runs trueDel_ on every item left after all Where calls, in list order; an empty list
            // calls nothing.
            var len = m_list.Count;
            for (int i = 0; i < len; ++i) {
                trueDel_(m_list[i]);
            }
        }
    }
}
