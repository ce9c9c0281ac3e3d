/*
 * Builds and keeps two scrollable reward lists, the pending presents and their received history,
 * from the box responses held in the API data store. Each list type owns a ListTypeData: rows
 * keyed by id, an ordered id list that sorting reverses and receiving shrinks, a FilterDataManager
 * whose IdxList maps visible rows to positions in that id list, and the scroll camera that asks
 * setItem for each visible row. CreatePresentItemList must run before CreateHistoryItemList, which
 * refetches history and downloads its icons, then builds the history list the first time and
 * refills it later only when presents were removed since the last build. Filtering, sorting and
 * row lookups act on whichever type SetListTypePresent or SetListTypeHistory selected, and long
 * loops are coroutines that yield every 15 or 50 items. The nested Reward helpers turn reward
 * arrays into text by summing amounts per group.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.Box;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.Box.List.Response;
using Comm.Core.Api.GenericObjects.Others.BoxItemList;
using Comm.Core.Api.GenericObjects.User.UBox;
using Comm.Core.Api.GenericObjects.User.UBoxHistory;
using Comm.Core.Api.Box.History.Response;

/// <summary>プレゼントとプレゼント履歴のアイテムリストの管理者</summary>
public class PresentItemManager : MonoSingleton<PresentItemManager>
{
    #region 構造体
    /// <summary>アイテムリストの種類</summary>
    public enum ListType
    {
        /// <summary>
        /// These are the keys of typeList. Each value gets its own ListTypeData with a separate
        /// filter, sort and scroll camera, so switching the current type keeps each list's filter
        /// settings and order intact.
        /// </summary>
        Present,    //プレゼントリスト
        History,    //プレゼント履歴リスト
    }

    /// <summary>アイテムリストでのデータ</summary>
    public class PresentItemData
    {
        /// <summary>プレゼント情報</summary>
        public PresentItemMain.PresentData item;
    }

    /// <summary>アイテムリストタイプでのデータ</summary>
    public class ListTypeData
    {
        /// <summary>プレゼントアイテムのデータ</summary>
        public Dictionary<long, PresentItemData> dataList;

        /// <summary>スクロール管理</summary>
        public UIScrollViewCamera camera;

        /// <summary>プレゼントアイテムのフィルタ管理</summary>
        public FilterDataManager filter;

        /// <summary>プレゼントアイテムのソート管理</summary>
        public SortDataManager sort;

        /// <summary>プレゼントアイテムのIdデータ</summary>
        public List<long> idList;

        /// <summary>過去のデータ数</summary>
        public int prevCount;
    }

    /// <summary>ダウンロード管理者</summary>
    public class DownloadManager
    {
        /// <summary>ダウンロードリクエストのリスト</summary>
        List<AppResourceManager.Request> m_requestList;

        /// <summary>ダウンロードエラーがあったかどうか</summary>
        bool isError;

        /// <summary>ダウンロードエラーがあったかどうか</summary>
        public bool IsError { get { return isError; } }

        /// <summary>コンストラクタ</summary>
        public DownloadManager()
        {
            // Add every request before running Start. Start removes requests as they finish and
            // reports failure through IsError, so one manager serves one batch; Clear resets both
            // the list and the error flag for reuse.
            m_requestList = new List<AppResourceManager.Request>();
            isError = false;
        }

        /// <summary>ダウンロードリクエストの追加</summary>
        /// <param name="reqest_">ダウンロードリクエスト</param>
        public void Add(AppResourceManager.Request reqest_)
        {
            // Null requests are accepted; Start treats a null entry like a finished one and
            // removes it.
            m_requestList.Add(reqest_);
        }

        /// <summary>ダウンロード終了させるためにリストをクリア</summary>
        public void Clear()
        {
            isError = false;
            m_requestList.Clear();
        }

        /// <summary>ダウンロード開始</summary>
        /// <param name="finish_">終了コールバック</param>
        /// <returns>コルーチン</returns>
        public IEnumerator Start(Action finish_)
        {
            // rest sets how many polling passes run before a frame is yielded, and cnt counts
            // passes since the last yield. Even when every request is still unfinished, the scan
            // yields only every 15th pass, so one frame can scan the whole list up to 15 times.
            int rest = 15;
            int cnt = 0;
            while(true)
            {
                int reqLen = m_requestList.Count;
                // Each pass removes at most one request, the first null or finished one found,
                // while unfinished ones are skipped with continue. For example, with three
                // requests already done, three passes are needed to empty the list.
                for (int i = 0; i < reqLen; i++)
                {
                    AppResourceManager.Request req = m_requestList[i];
                    //準備済みか
                    if (req != null)
                    {
                        //途中か
                        if (req.IsDone == false)
                        {
                            continue;
                        }
                        //途中で on error したか
                        if (req.IsError == true)
                        {
                            // An errored request ends the coroutine at once: finish_ is not
                            // called, the remaining requests stay in the list, and the caller has
                            // to read IsError after the coroutine stops to tell failure from
                            // success.
                            isError = true;
                            yield break;
                        }
                    }

                    // The removal happens inside the for loop, so the break is needed: reqLen was
                    // cached before the loop, and continuing after the list shrank would shift
                    // later elements and could index past the new end.
                    m_requestList.Remove(req);
                    req = null;
                    break;
                }

                //終了したか
                if (m_requestList.Count < 1)
                {
                    break;
                }

                cnt++;
                if(rest == cnt)
                {
                    cnt = 0;
                    yield return null;
                }
            }

            // Reached only when every request finished without error.
            finish_();
            yield return null;
        }
    }

    /// <summary>アイテムリストフィルタ</summary>
    public class FilterType
    {
        /// <summary>期間フィルタ変更コールバック</summary>
        public Action<FilterType.TypeTerm.Type> ChangeTermAction;

        /// <summary>種類フィルタ変更コールバック</summary>
        public Action<FilterType.TypeKind.Type> ChangeKindAction;

        /// <summary>期間フィルタ</summary>
        public TypeTerm Term { get; private set; }

        /// <summary>種類フィルタ</summary>
        public TypeKind Kind { get; private set; }

        /// <summary>コンストラクタ</summary>
        public FilterType()
        {
            // Each filter's action forwards to the outer ChangeTermAction or ChangeKindAction only
            // when one is assigned. SetAll runs here during construction, before any caller can
            // assign those callbacks, so the initial All state notifies nobody outside.
            Term = new TypeTerm();
            Term.action = (TypeTerm.Type type_) =>
                                        {
                                            if (ChangeTermAction != null)
                                            {
                                                ChangeTermAction(type_);
                                            }
                                        };
            Term.SetAll();

            Kind = new TypeKind();
            Kind.action = (TypeKind.Type type_) =>
                                        {
                                            if(ChangeKindAction != null)
                                            {
                                                ChangeKindAction(type_);
                                            }
                                        };
            Kind.SetAll();
        }

        /// <summary>期間フィルタ</summary>
        public class TypeTerm
        {
            /// <summary>期間フィルタ</summary>
            public enum Type
            {
                /// <summary>
                /// The term filter splits rows by whether remainDate holds a deadline;
                /// checkTermLimit and checkTermInfinite in FilterDataManager apply it.
                /// </summary>
                All,        //全部
                Limit,      //期限あり
                Infinite,   //期限無し
            }

            /// <summary>期間フィルタ変更コールバック</summary>
            public Action<Type> action;

            /// <summary>現在の期間フィルタ</summary>
            public Type Current { get; private set; }

            /// <summary>期間フィルタなしか</summary>
            public bool IsTypeAll()
            {
                if(Current == Type.All)
                {
                    return true;
                }

                return false;
            }

            /// <summary>期間フィルタ変更</summary>
            /// <param name="type_">期間フィルタ</param>
            public void Set(Type type_)
            {
                // Set and each SetX helper below store the value and then invoke action even when
                // the value is unchanged, so listeners run on every call.
                Current = type_;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>期間フィルタ 全部にする</summary>
            public void SetAll()
            {
                Current = Type.All;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>期間フィルタ 期限有りにする</summary>
            public void SetLimit()
            {
                Current = Type.Limit;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>期間フィルタ 期限なしにする</summary>
            public void SetInFinite()
            {
                Current = Type.Infinite;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>現在の期間フィルタの文字列</summary>
            /// <returns>現在の期間文字列</returns>
            public string GetString()
            {
                return getString(Current);
            }

            /// <summary>期間フィルタ文字列</summary>
            /// <param name="type_">期間フィルタ</param>
            /// <returns>指定した期間の文字列</returns>
            public string GetString(Type type_)
            {
                return getString(type_);
            }

            /// <summary>期間フィルタ文字列</summary>
            /// <param name="type_">期間フィルタ</param>
            private string getString(Type type_)
            {
                // Labels come from FixedStringManager: All uses the common category, and the two
                // deadline types use the present category. A value outside the enum leaves str as
                // initialised.
                string str = string.Empty;
                if (type_ == Type.All)
                {
                    str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 173);
                }else if(type_ == Type.Limit)
                {
                    str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1601);
                }
                else if(type_ == Type.Infinite)
                {
                    str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1602);
                }

                return str;
            }
        }

        /// <summary>種類フィルタ</summary>
        public class TypeKind
        {
            /// <summary>種類のフィルタ</summary>
            public enum Type
            {
                /// <summary>
                /// These values line up with the predicates FilterDataManager.Execute selects; Item
                /// covers anything not matched by the four specific kinds.
                /// </summary>
                All,        //全部
                Diamond,    //ダイヤ
                Card,       //カード
                FriendPoint,//きずな
                Coin,       //コイン
                Item,       //アイテム
            }

            /// <summary>種類フィルタ変更コールバック</summary>
            public Action<Type> action;

            /// <summary>現在の種類フィルタ</summary>
            public Type Current { get; private set; }

            /// <summary>種類フィルタなしか</summary>
            public bool IsTypeAll()
            {
                if (Current == Type.All)
                {
                    return true;
                }

                return false;
            }

            /// <summary>種類フィルタ変更</summary>
            /// <param name="type_">種類フィルタ</param>
            public void Set(Type type_)
            {
                Current = type_;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>種類フィルタ 全部にする</summary>
            public void SetAll()
            {
                Current = Type.All;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>種類フィルタ ダイヤにする</summary>
            public void SetDiamond()
            {
                Current = Type.Diamond;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>種類フィルタ カードにする</summary>
            public void SetCard()
            {
                Current = Type.Card;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>種類フィルタ きずなにする</summary>
            public void SetFriendPoint()
            {
                Current = Type.FriendPoint;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>種類フィルタ コインにする</summary>
            public void SetCoin()
            {
                Current = Type.Coin;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>種類フィルタ アイテムにする</summary>
            public void SetItem()
            {
                Current = Type.Item;

                if (action != null)
                {
                    action(Current);
                }
            }

            /// <summary>現在の種類フィルタの文字列</summary>
            /// <returns>現在の種類文字列</returns>
            public string GetString()
            {
                return getString(Current);
            }

            /// <summary>種類フィルタ文字列</summary>
            /// <param name="type_">種類フィルタ</param>
            /// <returns>指定した種類の文字列</returns>
            public string GetString(Type type_)
            {
                return getString(type_);
            }

            /// <summary>種類フィルタ文字列</summary>
            /// <param name="type_">種類フィルタ</param>
            private string getString(Type type_)
            {
                // Each kind maps to a common string from SysString, and the lookup runs on every
                // call with nothing cached here.
                string str = string.Empty;
                if (type_ == Type.All)
                {
                    str = SysString.GetCommon(FixedStringAppStringCmn.ID.All);
                }
                else if (type_ == Type.Diamond)
                {
                    str = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
                }
                else if (type_ == Type.Card)
                {
                    str = SysString.GetCommon(FixedStringAppStringCmn.ID.Card);
                }
                else if (type_ == Type.FriendPoint)
                {
                    str = SysString.GetCommon(FixedStringAppStringCmn.ID.FriendPt);
                }
                else if (type_ == Type.Coin)
                {
                    str = SysString.GetCommon(FixedStringAppStringCmn.ID.Coin);
                }
                else if (type_ == Type.Item)
                {
                    str = SysString.GetCommon(FixedStringAppStringCmn.ID.Item);
                }

                return str;
            }
        }
    }
    #endregion

    #region 参照
    /// <summary>プレゼントアイテムのデータ</summary>
    Dictionary<ListType, ListTypeData> typeList;

    /// <summary>現在のデータタイプ</summary>
    ListType m_currentListType;
    #endregion

    #region Getter
    /// <summary>管理しているアイテムリストのデータ</summary>
    ListTypeData ListData
    {
        // Looks up the list for m_currentListType and returns null until that list's create method
        // has run. Filter and GetMaxListCount check for null, while FilterExec, SortChangeExec,
        // IsSortAscending and GetListCount assume the list exists.
        get
        {
            ListTypeData data = null;
            typeList.TryGetValue(m_currentListType, out data);
            return data;
        }
    }

    /// <summary>現在のリストタイプ</summary>
    public ListType CurrentListType { get { return m_currentListType; } }

    /// <summary>フィルタ情報の取得</summary>
    public FilterDataManager Filter { get { return ListData != null ? ListData.filter : null; } }

    /// <summary>プレゼントデータの抽出</summary>
    public Comm.Core.Api.Box.List.Response.Root BoxList { get { return Comm.ApiCommManager.Instance.DataStoreReader.BoxList; } }

    /// <summary>プレゼント履歴データの抽出</summary>
    public Comm.Core.Api.Box.History.Response.Root BoxHistory { get { return Comm.ApiCommManager.Instance.DataStoreReader.BoxHistory; } }
    #endregion

    #region パブリックメソッド
    /// <summary>初期化</summary>
    protected override void onAwake()
    {
        // typeList starts empty. Entries are added only by CreatePresentItemList and
        // createHistoryItemList, each through Dictionary.Add, so each create may run once per
        // manager instance or the Add throws.
        typeList = new Dictionary<ListType, ListTypeData>();
        m_currentListType = ListType.Present;
    }

    /// <summary>プレゼントリストアイテムの生成する</summary>
    /// <param name="itemPrefab_">リストに使用するプレゼントアイテムのプレハブ</param>
    /// <param name="cloneObj_">リストを生成する親オブジェクト</param>
    /// <param name="camera_">スクロール管理</param>
    /// <param name="getItemClick_">取得ボタンクリックイベント（引数はPresentId）</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <returns>コルーチン</returns>
    public IEnumerator CreatePresentItemList(GameObject itemPrefab_, GameObject cloneObj_, UIScrollViewCamera camera_, Action<long> getItemClick_, string tagName_)
    {
        //プレゼントの情報を抽出
        ListType type = ListType.Present;
        // The Present entry is registered before the BoxList check, so even when BoxList is null
        // and the coroutine ends early, the entry exists with empty collections and a camera that
        // was never started.
        typeList.Add(type, new ListTypeData());
        ListTypeData data = typeList[type];
        data.dataList = new Dictionary<long, PresentItemData>();
        data.filter = new FilterDataManager();
        data.sort = new SortDataManager();
        data.idList = new List<long>();
        data.camera = camera_;

        //処理を分割する数
        int rest = 15;

        //リストの数を抽出
        int len = -1;
        // BoxList reads the data store again on each access. A null response ends the coroutine
        // without creating the list objects or starting the camera.
        if(BoxList == null)
        {
            yield break;
        }

        // len stays -1 when u_box is null, so the loop is skipped and prevCount is stored as -1.
        // CreateHistoryItemList later compares that -1 against an idList count of 0, finds them
        // different and refetches history.
        UBoxObject[]  boxList = BoxList.body.u_box;
        if(boxList != null)
        {
            len = boxList.Length;
        }

        //現在日時の取得
        DateTime nowTime = AppUser.Date;

        //過去のデータ数を保存
        data.prevCount = len;
        //アイテムリストの生成
        AppUIManager.CreateInstance(itemPrefab_, cloneObj_, tagName_);

        //データを生成
        int cnt = 0;
        // Rows keep the server order of u_box. presentId is box_no, the key for both dataList and
        // idList, so a repeated box_no makes dataList.Add throw.
        for (int i = 0; i < len; i++)
        {
            int idx = cnt;
            UBoxObject boxItem = boxList[i];

            //プレゼントIdの取得
            long presentId = boxItem.box_no;
            PresentItemData itemData = new PresentItemData();
            itemData.item = new PresentItemMain.PresentData();
            itemData.item.presentId = presentId;
            // The server's numeric type is cast straight to Sys.ItemType, and the kind filters
            // compare against that value.
            itemData.item.itemType = (Sys.ItemType)boxItem.type;
            itemData.item.optionId = boxItem.option_id;
            itemData.item.num = boxItem.num;
            // in_date is converted with SysRequest.StringToDate, while limit_date stays a string
            // until getRemainDateData parses it below.
            itemData.item.getDate = SysRequest.StringToDate(boxItem.in_date);
            // new_flag above zero marks the row as new. btnDisp is true for every present row,
            // unlike history rows, where it is false.
            itemData.item.newFlg = boxItem.new_flag > 0 ? true : false;
            itemData.item.btnDisp = true;
            // remainDate is computed against the single nowTime read before the loop, so all rows
            // share the same reference time.
            itemData.item.remainDate = getRemainDateData(nowTime, boxItem.limit_date);
            itemData.item.message = boxItem.message;

            data.dataList.Add(presentId, itemData);
            data.idList.Add(presentId);

            // cnt counts the rows built; at every 15th row (cnt 15, 30, 45 and so on) the
            // coroutine yields false, which spreads the building of a long list across frames.
            cnt++;
            //処理の分割
            if(cnt % rest == 0)
            {
                yield return false;
            }
        }

        //フィルタの実行
        data.filter.Execute(data.dataList, data.idList);

        //スクロールで実行されるデータの管理
        data.camera.OnStart(cloneObj_, data.filter.IdxList.Count, tagName_,
            (int idx_, GameObject obj_) =>
                {
                    // The camera calls this for each visible row with the row's index into the
                    // filtered view. setItem resolves that index through ListData, which is the
                    // current list type at call time, not necessarily the list this camera was
                    // started for.
                    setItem(idx_, obj_, itemPrefab_.name, tagName_, getItemClick_);
                },
            null);

        //1フレーム待機
        yield return true;
    }

    /// <summary>プレゼント履歴アイテムリストの生成</summary>
    /// <param name="itemPrefab_">リストに使用するプレゼントアイテムのプレハブ</param>
    /// <param name="cloneObj_">リストを生成する親オブジェクト</param>
    /// <param name="camera_">スクロール管理</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <param name="success_">完了コールバック</param>
    /// <param name="error_">エラーコールバック</param>
    /// <returns>コルーチン</returns>
    public IEnumerator CreateHistoryItemList(GameObject itemPrefab_, GameObject cloneObj_, UIScrollViewCamera camera_, Action<long> getItemClick_, string tagName_,
        Action success_, Action error_)
    {
        //履歴リストが既にあるか
        ListTypeData listData;
        // When history was already built, everything is skipped if the Present list has the same
        // length as when history was last built or rebuilt, meaning no present was removed since.
        // This early exit calls neither success_ nor error_.
        if (typeList.TryGetValue(ListType.History, out listData))
        {
            // Indexing typeList with ListType.Present throws if the present list was never
            // created, so CreatePresentItemList has to run first.
            ListTypeData presentData = typeList[ListType.Present];
            int prevLen = presentData.prevCount;

            //新規にプレゼント受取が有ったかどうか
            if (prevLen == presentData.idList.Count)
            {
                yield break;
            }
        }

        //プレゼント履歴情報の更新
        int code = 0;
        // The callbacks only set code: 200 for success and 999 for any error code. Zero means
        // still waiting, so the loop below polls once per frame until one callback has run; if
        // ConnectBoxHistory calls back synchronously, the loop never yields.
        MonoSingleton<PresentManager>.Instance.ConnectBoxHistory(
                                            () =>
                                            {
                                                code = 200;
                                            },
                                            (int errorcode_) =>
                                            {
                                                code = 999;
                                            });

        while (code == 0)
        {
            yield return null;
        }

        // Only 200 continues. On failure error_ runs, and neither the loading indicator nor the
        // list is touched.
        if (code != 200)
        {
            error_();
            yield break;
        }

        //アイコンのダウンロード
        AppLoading.On();
        // On failure the loading indicator turned on just above is turned off before error_ is
        // called.
        bool isFailed = false;
        // Icons for every history row are downloaded through the same SysPath.GetIcon paths that
        // getPresentItem later loads from. The success callback is empty because the outcome is
        // judged from isFailed alone.
        IEnumerator downloadIcon = MonoSingleton<PresentItemManager>.Instance.DownloadIcon(
            ListType.History,
            () => 
                { 
                },
            () => 
                {
                    isFailed = true; 
                });

        while (downloadIcon.MoveNext()) yield return downloadIcon.Current;

        if (isFailed)
        {
            AppLoading.Off();
            error_();
            yield break;
        }

        //リストの生成or再生成
        if (listData != null)
        {
            // An existing history list is refilled in place and keeps the camera it was started
            // with. The first build instead creates the ListTypeData and the prefab instance and
            // starts camera_. Either inner coroutine is stepped here, with a false yielded per
            // step.
            IEnumerator createItem = rebuildHistoryItemList(itemPrefab_, cloneObj_, tagName_);
            while (createItem.MoveNext()) yield return false;
        }
        else
        {
            IEnumerator createItem = createHistoryItemList(itemPrefab_, cloneObj_, camera_, getItemClick_, tagName_);
            while (createItem.MoveNext()) yield return false;
        }
        // This is reached only on success. The isFailed return above turns AppLoading off first.
        AppLoading.Off();

        //完了イベントの実行
        success_();
        yield return true;
    }

    /// <summary>プレゼント履歴アイテムリストの再生成</summary>
    /// <param name="itemPrefab_">リストに使用するプレゼントアイテムのプレハブ</param>
    /// <param name="cloneObj_">リストを生成する親オブジェクト</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <returns>コルーチン</returns>
    IEnumerator rebuildHistoryItemList(GameObject itemPrefab_, GameObject cloneObj_, string tagName_)
    {
        //プレゼントリストの最終要素を現在の長さに上書く
        ListTypeData presentData = typeList[ListType.Present];
        // Snapshot the current present count, so the next CreateHistoryItemList skips the server
        // call until another present is removed.
        presentData.prevCount = presentData.idList.Count;

        ListTypeData listData = typeList[ListType.History];
        int prevLen = listData.prevCount;
        //リストの数を抽出
        int len = 0;
        int rest = 15;
        // This reads the history just fetched by ConnectBoxHistory. BoxHistory itself must be
        // non-null here; only a null u_box_history array is treated as empty.
        UBoxHistoryObject[] boxList = BoxHistory.body.u_box_history;
        if(boxList != null)
        {
            len = boxList.Length;
        }

        // Both collections are cleared and refilled rather than replaced, so the existing
        // FilterDataManager and camera go on working with the same dataList. idList may still be
        // replaced below by the reversal.
        listData.dataList.Clear();
        listData.idList.Clear();

        //データの更新
        int cnt = 0;
        for (int i = 0; i < len; i++)
        {
            int idx = cnt;
            // History rows are keyed by their position in the response (0, 1, 2 and so on) rather
            // than by a field of the row, so keys are unique only within one build.
            UBoxHistoryObject boxItem = boxList[i];

            //プレゼントIdの取得
            long presentId = cnt;
            PresentItemData itemData = new PresentItemData();
            itemData.item = new PresentItemMain.PresentData();
            itemData.item.presentId = presentId;
            itemData.item.itemType = (Sys.ItemType)boxItem.type;
            itemData.item.optionId = boxItem.option_id;
            itemData.item.num = boxItem.num;
            itemData.item.getDate = SysRequest.StringToDate(boxItem.in_date);
            // History rows carry no new mark, no receive button and no deadline. A null remainDate
            // makes them pass the Infinite term filter and fail the Limit one.
            itemData.item.newFlg = false;
            itemData.item.btnDisp = false;
            itemData.item.remainDate = null;
            itemData.item.message = boxItem.message;

            listData.dataList.Add(presentId, itemData);
            listData.idList.Add(presentId);

            cnt++;
            //処理の分割
            if(cnt % rest == 0)
            {
                yield return false;
            }
        }
        //リストの長さの更新
        listData.prevCount = len;

        //ソートが昇順であれば並びを反転する
        if(listData.sort.IsAscending())
        {
            // The rebuilt list arrives in server order, which matches the default descending
            // state, since the first build never reverses. When the user has switched to
            // ascending, reversing here keeps that order without toggling the sort type. Example:
            // rows 0, 1, 2 become idList [2, 1, 0].
            listData.idList = listData.sort.ChangeSortOnly(listData.idList);
        }

        //フィルタの実行
        filterExec(listData);
    }

    /// <summary>プレゼント履歴アイテムリストの生成する</summary>
    /// <param name="itemPrefab_">リストに使用するプレゼントアイテムのプレハブ</param>
    /// <param name="cloneObj_">リストを生成する親オブジェクト</param>
    /// <param name="camera_">スクロール管理</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <returns>コルーチン</returns>
    IEnumerator createHistoryItemList(GameObject itemPrefab_, GameObject cloneObj_, UIScrollViewCamera camera_, Action<long> getItemClick_, string tagName_)
    {
        //プレゼントリストの最終要素を現在の長さに上書く
        ListTypeData prevListData = typeList[ListType.Present];
        // Same snapshot as in rebuildHistoryItemList. It is taken even when BoxHistory turns out
        // to be null below.
        prevListData.prevCount = prevListData.idList.Count;

        ListType type = ListType.History;
        // Add throws if a History entry already exists; CreateHistoryItemList routes here only
        // when TryGetValue found none.
        typeList.Add(type, new ListTypeData());
        ListTypeData data = typeList[type];
        data.dataList = new Dictionary<long, PresentItemData>();
        data.filter = new FilterDataManager();
        data.sort = new SortDataManager();
        data.idList = new List<long>();
        data.camera = camera_;

        //リストの数を抽出
        int len = 0;
        //処理を分割する数
        int rest = 15;
        // A null response ends the coroutine with the History entry registered but empty and its
        // camera not started. Later calls then take the rebuild path, because the entry exists.
        if(BoxHistory == null)
        {
            yield break;
        }

        UBoxHistoryObject[] boxList = BoxHistory.body.u_box_history;
        if(boxList != null)
        {
            len = boxList.Length;
        }

        //過去のデータ数を保存
        data.prevCount = len;
        //アイテムリストの生成
        AppUIManager.CreateInstance(itemPrefab_, cloneObj_, tagName_);

        //データを生成
        int cnt = 0;
        // The rows are built the same way as the present rows, except that the keys are the
        // positions 0 to len-1.
        for (int i = 0; i < len; i++)
        {
            int idx = cnt;
            UBoxHistoryObject boxItem = boxList[i];

            //プレゼントIdの取得
            long presentId = cnt;
            PresentItemData itemData = new PresentItemData();
            itemData.item = new PresentItemMain.PresentData();
            itemData.item.presentId = presentId;
            itemData.item.itemType = (Sys.ItemType)boxItem.type;
            itemData.item.optionId = boxItem.option_id;
            itemData.item.num = boxItem.num;
            itemData.item.getDate = SysRequest.StringToDate(boxItem.in_date);
            itemData.item.newFlg = false;
            itemData.item.btnDisp = false;
            itemData.item.remainDate = null;
            itemData.item.message = boxItem.message;

            data.dataList.Add(presentId, itemData);
            data.idList.Add(presentId);

            cnt++;
            //処理の分割
            if(cnt % rest == 0)
            {
                yield return false;
            }
        }

        //フィルタの実行
        data.filter.Execute(data.dataList, data.idList);

        //スクロールで実行されるデータの管理
        data.camera.OnStart(cloneObj_, data.filter.IdxList.Count, tagName_,
            (int idx_, GameObject obj_) =>
                {
                    setItem(idx_, obj_, itemPrefab_.name, tagName_, getItemClick_);
                },
            null);

        //1フレーム待機
        yield return true;
    }

    /// <summary>プレゼントアイテムリストを設定する</summary>
    /// <param name="idx_">現在のリストのIndex</param>
    /// <param name="obj_">リストの再描画対象オブジェクト</param>
    /// <param name="itemName_">リストの名前</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <param name="clickBtnEvent_">ボタンクリックイベント</param>
    void setItem(int idx_, GameObject obj_, string itemName_, string tagName_, Action<long> clickBtnEvent_)
    {
        // Fetches the row data, including its icon texture loaded under the "Present" tag, then
        // hands it and the click handler to the PresentItemMain found on the row object by the
        // prefab name.
        PresentItemMain.PresentData item = getPresentData(idx_, "Present");
        PresentItemMain present = obj_.FindGameObject(itemName_).GetComponent<PresentItemMain>();
        present.Set(item);
        present.SetBtnEvent(clickBtnEvent_);
    }

    /// <summary>リストの項目を指定したフィルタで表示</summary>
    /// <param name="termType_">期間フィルタ</param>
    /// <param name="kindType_">種類フィルタ</param>
    public void FilterExec(FilterType.TypeTerm.Type termType_, FilterType.TypeKind.Type kindType_)
    {
        // This works on the current list only. The term and kind are set in that order, each
        // firing its change callbacks, and then one filtering pass runs, so the list and the
        // scroll view refresh once and jump to the top.
        ListTypeData listData = ListData;
        listData.filter.FilterType.Term.Set(termType_);
        listData.filter.FilterType.Kind.Set(kindType_);

        filterExec(listData);
    }

    /// <summary>リストのソート順を反転して表示</summary>
    public void SortChangeExec()
    {
        ListTypeData listData = ListData;
        // Reverses idList and flips between ascending and descending. The dataList keys are
        // untouched, so only the display order changes, and calling this twice restores the
        // original order.
        listData.idList = listData.sort.ChangeSort(listData.idList);

        filterExec(listData);
    }

    /// <summary>フィルタ処理の実行</summary>
    /// <param name="data_">選択中のリストのデータ</param>
    /// <param name="refresh_">リストの一番先頭まで移動するかどうか</param>
    void filterExec(ListTypeData data_, bool refresh_ = true)
    {
        // Recomputes IdxList, the positions in idList that pass the filters, and tells the camera
        // the new row count. Passing false for refresh_ keeps the scroll position, as after
        // removing received presents.
        data_.filter.Execute(data_.dataList, data_.idList);
        data_.camera.OnFilter(data_.filter.IdxList.Count, refresh_);
    }

    /// <summary>プレゼントを受け取るIdを取得</summary>
    /// <param name="max_">取得する最大数</param>
    /// <returns>プレゼントのIdリスト</returns>
    public long[] GetRemoveTargetIdList(int max_ = 100)
    {
        // Works on the Present list whatever the current type is, under that list's current
        // filters. Rerunning Execute also updates IdxList, which later row lookups use.
        ListTypeData listData = typeList[ListType.Present];

        List<int> list = listData.filter.Execute(listData.dataList, listData.idList);
        int len = list.Count;

        List<long> removeList = new List<long>();
        // Ids are taken in displayed order, up to max_. Example: filtered positions [0, 2, 5] over
        // idList [7, 8, 9, 10, 11, 12] with max_ 2 give [7, 9]. A max_ of 0 gives an empty array,
        // and a negative max_ never equals i, so every filtered id is taken.
        for(int i = 0; i < len; i++)
        {
            if(max_ == i)
            {
                break;
            }

            removeList.Add(listData.idList[list[i]]);
        }

        return removeList.ToArray();
    }

    /// <summary>プレゼントリストから取得済みのアイテムを削除する</summary>
    /// <param name="presentIds_">取得してリストから削除する項目のId</param>
    public void RemoveGetItem(long[] presentIds_)
    {
        // Both overloads remove the ids from the Present list only.
        removePresentListItem(presentIds_);
    }

    /// <summary>プレゼントリストから取得済みのアイテムを削除する</summary>
    /// <param name="presentIds_">取得してリストから削除する項目のId</param>
    public void RemoveGetItem(long[] presentIds_, GameObject historyCloneObj_, GameObject historyParent_, string tagName_)
    {
        removePresentListItem(presentIds_);
    }

    /// <summary>プレゼントリストから項目を削除する</summary>
    /// <param name="presentIds_">取得してリストから削除する項目のId</param>
    void removePresentListItem(long[] presentIds_)
    {
        // Only idList shrinks; the PresentItemData entries stay in dataList, so dataList.Count can
        // exceed idList.Count afterwards. The shorter idList also makes the next
        // CreateHistoryItemList refetch history.
        ListTypeData listData = typeList[ListType.Present];

        int len = presentIds_.Length;
        for(int i = 0; i < len; i++)
        {
            long closeId = presentIds_[i];
            // Each id must currently be in idList. IndexOf returns -1 for a missing or already
            // removed id, and RemoveAt(-1) throws ArgumentOutOfRangeException, so an array holding
            // the same id twice fails on the second copy.
            int idx = listData.idList.IndexOf(closeId);
            listData.idList.RemoveAt(idx);
        }

        // The list is refiltered without resetting the scroll, since refresh_ is false.
        filterExec(listData, false);
    }

    /// <summary>削除するプレゼントが存在するか</summary>
    /// <returns>true：有り</returns>
    public bool IsPresentExist()
    {
        // Checks the Present list under its current filters, regardless of the current list type,
        // and gives true when at least one row passes. Rerunning Execute refreshes IdxList but
        // does not notify the camera.
        bool re = true;
        ListTypeData listData = typeList[ListType.Present];
        List<int> list = listData.filter.Execute(listData.dataList, listData.idList);
        if(list.Count < 1)
        {
            re = false;
        }

        return re;
    }

    /// <summary>プレゼントのリストタイプか</summary>
    /// <returns>trueならプレゼントリスト</returns>
    public bool IsListTypePresent()
    {
        return m_currentListType == ListType.Present;
    }

    /// <summary>現在のリストタイプのソートが昇順なのか</summary>
    /// <returns>true：昇順</returns>
    public bool IsSortAscending()
    {
        // Requires the current list to exist; ListData is null before its create method runs.
        return ListData.sort.IsAscending();
    }

    /// <summary>現在のリストタイプをプレゼントにする</summary>
    public void SetListTypePresent()
    {
        m_currentListType = ListType.Present;
    }

    /// <summary>現在のリストタイプをプレゼント履歴にする</summary>
    public void SetListTypeHistory()
    {
        m_currentListType = ListType.History;
    }

    /// <summary>最大リスト数</summary>
    /// <returns>リストの最大値</returns>
    public int GetMaxListCount()
    {
        // Gives the unfiltered row count of the current list, or 0 before the list or its idList
        // exists.
        if(ListData == null)
        {
            return 0;
        }

        if(ListData.idList == null)
        {
            return 0;
        }

        return ListData.idList.Count;
    }

    /// <summary>現在のフィルタでの表示リスト数</summary>
    /// <returns>リストの個数</returns>
    public int GetListCount()
    {
        // Gives the filtered count from the last Execute and requires the current list to exist.
        return ListData.filter.IdxList.Count;
    }

    /// <summary>プレゼントの残り受取日を取得</summary>
    /// <param name="nowDate_">現在日時</param>
    /// <param name="remainDate_">残り受取時間の文字列</param>
    /// <returns>残り期限</returns>
    PresentItemMain.DateData getRemainDateData(DateTime nowDate_, string remainDate_)
    {
        // A DateData comes back for every input: a parsed deadline gives the remaining days, hours
        // and minutes, while a null or unparsable string gives a DateData built with no arguments.
        PresentItemMain.DateData data = null;
        if (remainDate_ != null)
        {
            //　残日数
            DateTime date;
            // TryParse uses the current culture's date formats. Example: a deadline 2 days 5 hours
            // 30 minutes after nowDate_ gives (2, 5, 30). A past deadline gives negative parts, so
            // one 90 minutes ago gives (0, -1, -30).
            if (DateTime.TryParse(remainDate_, out date))
            {
                TimeSpan span = date - nowDate_;
                int remainDay = span.Days;
                int remainHour = span.Hours;
                int remainMinute = span.Minutes;

                //残日数
                data = new PresentItemMain.DateData(remainDay, remainHour, remainMinute);
            }
            else
            {
                data = new PresentItemMain.DateData();
            }
        }
        else
        {
            data = new PresentItemMain.DateData();
        }

        return data;
    }

    /// <summary>プレゼントアイテムのデータを抽出</summary>
    /// <param name="idx_">リストでのindex番号</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <returns>プレゼントアイテムのデータ</returns>
    PresentItemMain.PresentData getPresentData(int idx_, string tagName_)
    {
        // Resolves the index against the current list type.
        return getPresentItem(ListData, idx_, tagName_);
    }

    /// <summary>プレゼントアイテムのデータを抽出</summary>
    /// <param name="idx_">リストでのindex番号</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <returns>プレゼントアイテムのデータ</returns>
    PresentItemMain.PresentData getPresentData(int idx_, string tagName_, ListType listType_)
    {
        ListTypeData list = null;
        // Returns null when that list type has not been created yet.
        if (!typeList.TryGetValue(listType_, out list))
        {
            return null;
        }

        return getPresentItem(list, idx_, tagName_);
    }

    /// <summary>プレゼントアイテムのデータを抽出</summary>
    /// <param name="list_">アイテムリストのデータ</param>
    /// <param name="idx_">リストでのindex番号</param>
    /// <param name="tagName_">管理タグ名</param>
    /// <returns>プレゼントアイテムのデータ</returns>
    PresentItemMain.PresentData getPresentItem(ListTypeData list_, int idx_, string tagName_)
    {
        // An index at or beyond the number of stored rows returns null, which setItem passes on to
        // the row component.
        if (idx_ >= list_.dataList.Count)
        {
            return null;
        }

        PresentItemData itemData = null;
        // The mapping takes two steps: idx_ is a row in the filtered view, IdxList turns it into a
        // position in idList, and that position gives the id key into dataList. Example: with
        // IdxList [0, 3, 4], an idx_ of 1 reads idList[3].
        int currentIdx = list_.filter.IdxList[idx_];
        if (list_.dataList.TryGetValue(list_.idList[currentIdx], out itemData))
        {
            //アイテムIconの取得
            itemData.item.texture = AppResourceManager.Load<Texture>(
                                                                    SysPath.GetIcon((int)itemData.item.itemType, itemData.item.optionId),
                                                                    tagName_);
            // The texture is loaded and stored on the PresentData held in dataList on every
            // lookup, so the same instance for a given id is returned each time, with its texture
            // refreshed.
            return itemData.item;
        }

        return null;
    }

    /// <summary>アイテムのダウンロード</summary>
    /// <param name="type_">リストの種類</param>
    /// <param name="success_">ダウンロード成功</param>
    /// <param name="error_">ダウンロード失敗</param>
    /// <returns>コルーチン</returns>
    public IEnumerator DownloadIcon(ListType type_, System.Action success_, System.Action error_)
    {
        // A new DownloadManager per call keeps this batch's error state separate from any other
        // download.
        DownloadManager manager = new DownloadManager();
        DownloadAdapter adapter = new DownloadAdapter();
        DownloadAdapter.IconData[] iconList = null;

        //IconのList取得
        IEnumerator wait;
        // Present uses the box list and any other type uses the history list. A null row array is
        // replaced by an empty one, but BoxList or BoxHistory themselves must be non-null.
        if (type_ == ListType.Present)
        {
            wait = adapter.IconList(BoxList.body.u_box ?? new UBoxObject[0], (DownloadAdapter.IconData[] list_) => { iconList = list_; });
        }
        else
        {
            wait = adapter.IconList(BoxHistory.body.u_box_history ?? new UBoxHistoryObject[0], (DownloadAdapter.IconData[] list_) => { iconList = list_; });
        }

        while (wait.MoveNext()) yield return wait.Current;

        // iconList is set only by the finish_ callback. IconList always calls it before ending, so
        // it is non-null here. A null u_box array is passed to IconList as an empty one.
        int len = iconList.Length;

        //処理を分割する数
        int rest = 15;

        //ダウンロードアイテム追加
        int cnt = 0;
        // One download request is added per row, so rows sharing an icon each add their own
        // request. The counter resets after every 15 additions and a frame is yielded.
        for (int i = 0; i < len; i++)
        {
            DownloadAdapter.IconData item = iconList[i];
            // The download callback does nothing; completion and failure are read from the
            // returned request through the DownloadManager.
            manager.Add(AppScene<AppScenePresent>.Instance.Download(SysPath.GetIcon(item.type, item.optionId),
                                                                    (string path_) => { }));

            cnt++;
            //処理の分割
            if (cnt >= rest)
            {
                cnt = 0;
                yield return false;
            }
        }

        // Start's finish callback is empty. The outcome is read from IsError once the coroutine
        // has been stepped to its end.
        IEnumerator downloadReq = manager.Start(
            () => 
            {
            });

        while(downloadReq.MoveNext())
        {
            yield return downloadReq.Current;
        }

        // On failure error_ runs and success_ does not; any requests still pending are left with
        // the discarded manager.
        if(manager.IsError == true)
        {
            error_();
            yield break;
        }

        success_();
        yield return true;
    }
    #endregion

    #region パブリッククラス
    /// <summary>報酬受取取得</summary>
    public static class Reward
    {
        /// <summary>報酬受取の種類</summary>
        public enum AcceptType
        {
            One,    //1個受け取る
            All,    //全部受け取る
        }

        /// <summary>報酬受取の報酬タイプグループ</summary>
        public enum RewardGroup
        {
            /// <summary>
            /// Diamond starts at 1, so the groups run from 1 to 5. GetRewardGroup and rewardGroup
            /// pass these around as plain ints.
            /// </summary>
            Diamond = 1,     //ダイヤ
            Coin,       //コイン
            FriendPoint,//フレンドポイント
            Card,       //カード
            Item,       //アイテム
        }

        /// <summary>プレゼント</summary>
        public class RewardData
        {
            /// <summary>
            /// Plain holder for one reward line: item type id, optional sub id and amount, filled
            /// by RewardAdapter from the API objects.
            /// </summary>
            public int itemType;
            public int? optionId;
            public int num;

            public RewardData(int itemType_, int? optionId_, int num_)
            {
                this.itemType = itemType_;
                this.optionId = optionId_;
                this.num = num_;
            }
        }

        /// <summary>アイテムの種類から報酬タイプグループを取得</summary>
        /// <param name="itemType_">アイテムの種類Id</param>
        /// <returns>報酬タイプグループ</returns>
        public static int GetRewardGroup(int itemType_)
        {
            // Item type ids 1, 2, 3 and 20 map to Diamond, Coin, FriendPoint and Card, and every
            // other id, including unknown ones, falls into Item. Example: type 1 gives 1, type 20
            // gives 4 and type 7 gives 5.
            if(itemType_ == 1)
            {
                return (int)RewardGroup.Diamond;
            }else if(itemType_ == 2)
            {
                return (int)RewardGroup.Coin;
            }else if(itemType_ == 3)
            {
                return (int)RewardGroup.FriendPoint;
            }else if(itemType_ == 20)
            {
                return (int)RewardGroup.Card;
            }

            return (int)RewardGroup.Item;
        }

        /// <summary>報酬受取</summary>
        /// <param name="rewardList_">報酬受取の個数一覧リスト</param>
        /// <returns>報酬の説明文字列</returns>
        public static string GetRewardAll(ItemEventInfoObject[] rewardList_)
        {
            // Sums the amounts per group and formats each group with the receive-all message. The
            // TimeOver variants below pass the time-over formatter instead.
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupAll);
        }

        /// <summary>報酬受取</summary>
        /// <param name="rewardList_">報酬受取の個数一覧リスト</param>
        /// <returns>報酬の説明文字列</returns>
        public static string GetRewardAll(BoxItemListObject[] rewardList_)
        {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupAll);
        }

        /// <summary>報酬期限切れ</summary>
        /// <param name="rewardList_">報酬受取の個数一覧リスト</param>
        /// <returns>報酬の説明文字列</returns>
        public static string GetRewardTimeOver(ItemEventInfoObject[] rewardList_)
        {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupTimeOver);
        }

        /// <summary>報酬期限切れ</summary>
        /// <param name="rewardList_">報酬受取の個数一覧リスト</param>
        /// <returns>報酬の説明文字列</returns>
        public static string GetRewardTimeOver(BoxItemListObject[] rewardList_)
        {
            return getRewardGroup(RewardAdapter.GetList(rewardList_), getRewardGroupTimeOver);
        }

        /// <summary>報酬受取</summary>
        /// <param name="rewardList_">報酬受取の個数一覧リスト</param>
        /// <param name="rewardFunc_">報酬受取文字列取得メソッド</param>
        /// <returns>報酬の説明文字列</returns>
        static string getRewardGroup(RewardData[] rewardList_, Func<int, int, string> rewardFunc_)
        {
            string str = string.Empty;
            string crFeed = string.Empty;

            // An empty reward array gives the empty string, with no dictionary built.
            int len = rewardList_.Length;
            if(len < 1)
            {
                return str;
            }

            //データの集計
            Dictionary<int, int> dic = new Dictionary<int, int>();
            // Amounts are summed per group, not per item. Rewards (type 1, 100), (type 2, 500) and
            // (type 1, 50) give {Diamond: 150, Coin: 500}, so two lines instead of three. Distinct
            // items in the Item group are merged under one line and one name.
            for (int i = 0; i < len; i++)
            {
                int group = GetRewardGroup(rewardList_[i].itemType);
                int val = rewardList_[i].num;

                //グループに存在するか
                if (dic.ContainsKey(group))
                {
                    dic[group] += val;
                }
                else
                {
                    dic.Add(group, val);
                }
            }

            if(dic.Count < 1)
            {
                return str;
            }

            //文字列の配置
            List<int> keys = new List<int>(dic.Keys);
            int keyLen = keys.Count;
            // Lines follow the dictionary's key enumeration. The newline is put before each line
            // from the second on, so there is no trailing newline: two groups give line one, a
            // newline, then line two.
            for (int i = 0; i < keyLen; i++)
            {
                str += crFeed + rewardFunc_(keys[i], dic[keys[i]]);

                //2件目以降は改行を挟む
                if(i == 0)
                {
                    crFeed = "\n";
                }
            }

            return str;
        }

        /// <summary>取得して履歴に送るメッセージ</summary>
        /// <param name="itemType_">アイテムの種類Id</param>
        /// <param name="optionId_">サブId、キャライテムはcharaNo、経験値はreward_type</param>
        /// <param name="num_">アイテムの個数</param>
        /// <param name="type_">報酬受取種類</param>
        /// <returns>説明文字列</returns>
        public static string GetRewardName(int itemType_, int? optionId_, int num_, AcceptType type_ = AcceptType.One)
        {
            // All and One differ only in the format string. Name and unit come from SysString for
            // the exact item type and option id, not from the grouped strings used by
            // GetRewardAll.
            string str;
            if(type_ == AcceptType.All)
            {
                str = rewardAll(GetName(itemType_, optionId_), num_, GetSuffix(itemType_, optionId_));
            }
            else
            {
                str = rewardOne(GetName(itemType_, optionId_), num_, GetSuffix(itemType_, optionId_));
            }

            return str;
        }

        /// <summary>アイテムIconの取得</summary>
        /// <param name="itemType_">アイテムの種類Id</param>
        /// <param name="optionId_">サブId、キャライテムはcharaNo、経験値はreward_type</param>
        /// <param name="tagName_">管理名タグ</param>
        /// <returns>アイテムIcon</returns>
        public static Texture GetIcon(int itemType_, int? optionId_, string tagName_)
        {
            // Uses the same icon path as the list rows, but loads under the caller's tag.
            return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), tagName_);
        }

        /// <summary>単位</summary>
        /// <param name="itemType_">アイテムの種類Id</param>
        /// <param name="optionId_">サブId、キャライテムはcharaNo、経験値はreward_type</param>
        /// <returns>単位</returns>
        public static string GetSuffix(int itemType_, int? optionId_)
        {
            return SysString.GetRewardUnit(itemType_, optionId_);
        }

        /// <summary>アイテムの名前</summary>
        /// <param name="itemType_">アイテムの種類Id</param>
        /// <param name="optionId_">サブId、キャライテムはcharaNo、経験値はreward_type</param>
        /// <returns>アイテム名</returns>
        public static string GetName(int itemType_, int? optionId_)
        {
            return SysString.GetRewardItem(itemType_, optionId_, SysString.ChardNameType.Default);
        }

        /// <summary>説明文字列を取得</summary>
        /// <param name="name_">アイテム名</param>
        /// <param name="num_">アイテム個数</param>
        /// <param name="unit_">アイテム単位</param>
        /// <returns>説明文字列</returns>
        static string rewardOne(string name_, int num_, string unit_)
        {
            // Fills the looked-up format string with name, amount and unit as arguments 0, 1 and
            // 2.
            return string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1411),
            name_, num_, unit_);
        }

        /// <summary>説明文字列を取得</summary>
        /// <param name="name_">アイテム名</param>
        /// <param name="num_">アイテム個数</param>
        /// <param name="unit_">アイテム単位</param>
        /// <returns>説明文字列</returns>
        static string rewardAll(string name_, int num_, string unit_)
        {
            return string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1413),
            name_, num_, unit_);
        }

        /// <summary>説明文字列を取得(受取期限切れのデータ)</summary>
        /// <param name="name_">アイテム名</param>
        /// <param name="num_">アイテム個数</param>
        /// <param name="unit_">アイテム単位</param>
        /// <returns>説明文字列</returns>
        static string rewardTimeOver(string name_, int num_, string unit_)
        {
            return string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1413),
            name_, num_, unit_);
        }

        /// <summary>報酬受取文字列の取得</summary>
        /// <param name="itemType_">報酬タイプグループ</param>
        /// <param name="num_">アイテムの個数</param>
        /// <returns>報酬受取文字列</returns>
        static string getRewardGroupAll(int itemType_, int num_)
        {
            return rewardGroup(itemType_, num_, rewardAll);
        }

        /// <summary>報酬受取文字列の取得</summary>
        /// <param name="itemType_">報酬タイプグループ</param>
        /// <param name="num_">アイテムの個数</param>
        /// <returns>報酬受取文字列</returns>
        static string getRewardGroupTimeOver(int itemType_, int num_)
        {
            return rewardGroup(itemType_, num_, rewardTimeOver);
        }

        /// <summary>報酬受取文字列の取得</summary>
        /// <param name="itemType_">報酬タイプグループ</param>
        /// <param name="num_">アイテムの個数</param>
        /// <param name="func_">報酬受取文字列の取得メソッド</param>
        /// <returns>報酬受取文字列</returns>
        static string rewardGroup(int itemType_, int num_, Func<string, int, string, string> func_)
        {
            // Each group picks a fixed name string and a fixed unit string from the common
            // category. The Item group and any int outside the enum use the last pair, and num_ is
            // passed through unchanged.
            if (itemType_ == (int)RewardGroup.Diamond)
            {
                return func_(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1444),
                             num_,
                             FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 319)
                             );
            }
            else if (itemType_ == (int)RewardGroup.Coin)
            {
                return func_(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 105),
                             num_,
                             FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 318)
                             );
            }
            else if (itemType_ == (int)RewardGroup.Card)
            {
                return func_(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1603),
                             num_,
                             FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 318)
                             );
            }
            else if(itemType_ == (int)RewardGroup.FriendPoint)
            {
                return func_(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 2390),
                             num_,
                             FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 320)
                             );
            }

            return func_(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1605),
                         num_,
                         FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 319)
                         );
        }

        /// <summary>プレゼントデータの生成</summary>
        public static class RewardAdapter
        {
            /// <summary>プレゼントデータの生成</summary>
            /// <param name="list_">報酬の個数情報</param>
            /// <returns>プレゼントのデータリスト</returns>
            public static PresentItemManager.Reward.RewardData[] GetList(ItemEventInfoObject[] list_)
            {
                // Copies type, option_id and num for every element in order; list_ must not be
                // null.
                int len = list_.Length;

                List<PresentItemManager.Reward.RewardData> items = new List<PresentItemManager.Reward.RewardData>();
                for (int i = 0; i < len; i++)
                {
                    items.Add(new PresentItemManager.Reward.RewardData(list_[i].type, list_[i].option_id, list_[i].num));
                }

                return items.ToArray();
            }

            /// <summary>プレゼントデータの生成</summary>
            /// <param name="list_">報酬の個数情報</param>
            /// <returns>プレゼントのデータリスト</returns>
            public static PresentItemManager.Reward.RewardData[] GetList(BoxItemListObject[] list_)
            {
                // Same conversion, applied to box item list objects.
                int len = list_.Length;

                List<PresentItemManager.Reward.RewardData> items = new List<PresentItemManager.Reward.RewardData>();
                for (int i = 0; i < len; i++)
                {
                    items.Add(new PresentItemManager.Reward.RewardData(list_[i].type, list_[i].option_id, list_[i].num));
                }

                return items.ToArray();
            }
        }
    }

    /// <summary>プレゼントリストのアイコン情報</summary>
    public class DownloadAdapter
    {
        /// <summary>アイコンリストの生成</summary>
        /// <param name="boxList_">プレゼントリスト</param>
        /// <param name="finish_">リストデータ</param>
        public IEnumerator IconList(UBoxObject[] boxList_, System.Action<IconData[]> finish_)
        {
            // Builds one IconData per row, with the same order and length as the input, and yields
            // a frame after every 50 rows. finish_ receives the full array before the final yield.
            int len = boxList_.Length;
            IconData[] list = new IconData[len];
            int cnt = 0;
            int rest = 50;
            for (int i = 0; i < len; i++)
            {
                list[i] = new IconData(boxList_[i].type, boxList_[i].option_id);
                cnt++;
                if (cnt >= rest)
                {
                    cnt = 0;
                    yield return null;
                }
            }

            finish_(list);
            yield return true;
        }

        /// <summary>アイコンリストの生成</summary>
        /// <param name="boxList_">プレゼント履歴リスト</param>
        /// <param name="finish_">リストデータ</param>
        public IEnumerator IconList(UBoxHistoryObject[] boxList_, System.Action<IconData[]> finish_)
        {
            // Same as the box version, for history rows.
            int len = boxList_.Length;
            IconData[] list = new IconData[len];
            int cnt = 0;
            int rest = 50;
            for (int i = 0; i < len; i++)
            {
                list[i] = new IconData(boxList_[i].type, boxList_[i].option_id);
                cnt++;
                if (cnt >= rest)
                {
                    cnt = 0;
                    yield return null;
                }
            }

            finish_(list);
            yield return true;
        }

        /// <summary>ダウンロードIconデータ</summary>
        public class IconData
        {
            /// <summary>
            /// type and optionId together select the icon path through SysPath.GetIcon.
            /// </summary>
            public int type;
            public int? optionId;

            public IconData(int type_, int? optionId_)
            {
                type = type_;
                optionId = optionId_;
            }
        }
    }

    /// <summary>アイテムリストのフィルタ</summary>
    public class FilterDataManager
    {
        /// <summary>リストのIdx</summary>
        public List<int> IdxList { get; private set; }

        /// <summary>現在のフィルタ情報</summary>
        public FilterType FilterType { get; private set; }

        /// <summary>コンストラクタ</summary>
        public FilterDataManager()
        {
            // IdxList is reused and rebuilt by each Execute. Each list type has its own
            // FilterDataManager and therefore its own FilterType.
            IdxList = new List<int>();
            FilterType = new FilterType();
        }

        /// <summary>リストの項目を指定したフィルタで抽出</summary>
        /// <param name="dataList_">現在のリストのデータリスト</param>
        /// <param name="idList_">現在のリストのIdリスト</param>
        /// <returns>指定したフィルタ設定でのIdxリスト</returns>
        public List<int> Execute(Dictionary<long, PresentItemData> dataList_, List<long> idList_)
        {
            // IdxList holds positions in idList_, not ids. Example: idList_ [10, 11, 12] under
            // term Limit, where 11 has no deadline, gives [0, 2].
            IdxList.Clear();

            //期間フィルタ処理の抽出メソッドの参照
            Func<PresentItemData,bool> fillterTerm = checkTermAll;
            // One predicate per axis is chosen up front from the current term and kind, and All
            // keeps the always-true defaults.
            Func<PresentItemData, bool> fillterKind = checkKindAll;
            if (FilterType.Term.Current == FilterType.TypeTerm.Type.Limit)
            {
                fillterTerm = checkTermLimit;
            }
            else if(FilterType.Term.Current == FilterType.TypeTerm.Type.Infinite)
            {
                fillterTerm = checkTermInfinite;
            }

            //種類フィルタ処理の抽出メソッドの参照
            if (FilterType.Kind.Current == FilterType.TypeKind.Type.Diamond)
            {
                fillterKind = checkKindDiamond;
            }
            else if (FilterType.Kind.Current == FilterType.TypeKind.Type.Card)
            {
                fillterKind = checkKindCard;
            }
            else if (FilterType.Kind.Current == FilterType.TypeKind.Type.FriendPoint)
            {
                fillterKind = checkKindFriendPoint;
            }
            else if (FilterType.Kind.Current == FilterType.TypeKind.Type.Coin)
            {
                fillterKind = checkKindCoin;
            }
            else if (FilterType.Kind.Current == FilterType.TypeKind.Type.Item)
            {
                fillterKind = checkKindItem;
            }

            int len = idList_.Count;
            for(int i = 0; i < len; i++)
            {
                PresentItemData data;
                // A position whose id has no entry in dataList_ skips both predicates and is still
                // added, so a row with missing data is shown rather than filtered out.
                if(dataList_.TryGetValue(idList_[i], out data))
                {
                    //期間での抽出
                    if(fillterTerm(data) == false)
                    {
                        continue;
                    }

                    //種類での抽出
                    if(fillterKind(data) == false)
                    {
                        continue;
                    }
                }

                IdxList.Add(i);
            }
            
            // Returns a copy, so callers may keep or change the result without altering IdxList,
            // on which the camera's row count and getPresentItem depend.
            return new List<int>(IdxList);
        }

        /// <summary>期間フィルタ全部</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：追加</returns>
        bool checkTermAll(PresentItemData data_)
        {
            return true;
        }

        /// <summary>期間フィルタ期限あり</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：追加</returns>
        bool checkTermLimit(PresentItemData data_)
        {
            // Limit and Infinite are exact complements: a row counts as having a deadline only
            // when remainDate is non-null and not IsNone, so every row passes exactly one of the
            // two.
            bool re = false;

            //期限が無いものは除外
            if (data_.item.remainDate != null && !data_.item.remainDate.IsNone())
            {
                re = true;
            }

            return re;
        }

        /// <summary>期間フィルタ期限無し</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：追加</returns>
        bool checkTermInfinite(PresentItemData data_)
        {
            bool re = false;

            //期限のあるものを除く
            if (data_.item.remainDate == null || data_.item.remainDate.IsNone())
            {
                re = true;
            }

            return re;
        }

        /// <summary>種類フィルタ全部</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：抽出</returns>
        bool checkKindAll(PresentItemData data_)
        {
            return true;
        }

        /// <summary>種類フィルタ無料ダイヤ</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：抽出</returns>
        bool checkKindDiamond(PresentItemData data_)
        {
            // The Diamond kind matches only Sys.ItemType.FreeDiamond; any other type falls under
            // the Item kind unless another check matches it.
            bool re = false;
            if(data_.item.itemType == Sys.ItemType.FreeDiamond)
            {
                re = true;
            }

            return re;
        }

        /// <summary>種類フィルタカード</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：抽出</returns>
        bool checkKindCard(PresentItemData data_)
        {
            bool re = false;
            if(data_.item.itemType == Sys.ItemType.Card)
            {
                re = true;
            }

            return re;
        }

        /// <summary>種類フィルタフレンドポイント</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：抽出</returns>
        bool checkKindFriendPoint(PresentItemData data_)
        {
            bool re = false;
            if (data_.item.itemType == Sys.ItemType.FriendPoint)
            {
                re = true;
            }

            return re;
        }

        /// <summary>種類フィルタコイン</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：抽出</returns>
        bool checkKindCoin(PresentItemData data_)
        {
            bool re = false;
            if (data_.item.itemType == Sys.ItemType.Coin)
            {
                re = true;
            }

            return re;
        }

        /// <summary>種類フィルタアイテム</summary>
        /// <param name="data_">アイテムリストデータ</param>
        /// <returns>true：抽出</returns>
        bool checkKindItem(PresentItemData data_)
        {
            // Item is the remainder: it is true for any type not matched by the Card, Coin,
            // Diamond or FriendPoint checks, so the five specific kinds split every row without
            // overlap.
            bool re = false;
            if(checkKindCard(data_))
            {
                re = false;
            }
            else if (checkKindCoin(data_))
            {
                re = false;
            }
            else if (checkKindDiamond(data_))
            {
                re = false;
            }
            else if (checkKindFriendPoint(data_))
            {
                re = false;
            }
            else
            {
                re = true;
            }

            return re;
        }
    }

    /// <summary>アイテムリストのフィルタ機能</summary>
    public class FilterList<T>
    {
        /// <summary>リスト</summary>
        List<T> m_list;

        /// <summary>コンストラクタ</summary>
        /// <param name="list_">アイテムリスト</param>
        public FilterList(List<T> list_)
        {
            // The input list is copied, so filtering never changes the caller's list.
            m_list = new List<T>(list_);
        }

        /// <summary>抽出条件</summary>
        /// <param name="func_">抽出条件を判断して抽出する事を判断するメソッド</param>
        /// <param name="notDel_">抽出しない物に対して実行されるメソッド</param>
        /// <returns>抽出したリスト</returns>
        public FilterList<T> Where(Func<T, bool> func_, Action<T> notDel_)
        {
            // Each Where keeps the matching elements and calls notDel_ once for each rejected one,
            // then returns this so calls chain. Example: [1, 2, 3, 4] with an even test keeps [2,
            // 4] and calls notDel_ for 1 and 3; End then calls trueDel_ for 2 and 4.
            int len = m_list.Count;
            List<T> list = new List<T>();
            for(int i = 0; i < len; i++)
            {
                if(func_(m_list[i]))
                {
                    list.Add(m_list[i]);
                }
                else
                {
                    notDel_(m_list[i]);
                }
            }

            m_list = list;

            return this;
        }

        /// <summary>抽出したデータに対してのメソッドを反映</summary>
        /// <param name="trueDel_">抽出したリストのアイテムに対して実行</param>
        public void End(Action<T> trueDel_)
        {
            int len = m_list.Count;
            for(int i = 0; i < len; i++)
            {
                trueDel_(m_list[i]);
            }
        }
    }

    /// <summary>アイテムリストのソート</summary>
    public class SortDataManager
    {
        /// <summary>昇順・降順</summary>
        public enum SortType
        {
            Ascending,          //昇順
            Descending,         //降順
        }

        /// <summary>リストのIdx</summary>
        public List<long> IdList { get; private set; }

        /// <summary>現在のソートタイプ</summary>
        public SortType Type { get; private set; }

        /// <summary>コンストラクタ</summary>
        public SortDataManager()
        {
            // Starts as Descending, which is the state of a freshly built list in server order;
            // the first ChangeSort flips it to Ascending.
            Type = SortType.Descending;
            IdList = new List<long>();
        }

        /// <summary>昇順か</summary>
        /// <returns>true：昇順</returns>
        public bool IsAscending()
        {
            return Type == SortType.Ascending;
        }

        /// <summary>降順か</summary>
        /// <returns>true：降順</returns>
        public bool IsDescending()
        {
            return Type == SortType.Descending;
        }

        /// <summary>並びだけを反転する</summary>
        /// <param name="idList_">ソート元</param>
        /// <returns>反転したリスト</returns>
        public List<long> ChangeSortOnly(List<long> idList_)
        {
            // Reverses into a new list and leaves Type unchanged. rebuildHistoryItemList uses it
            // so a refilled list keeps the order the user chose.
            List<long> list = new List<long>();

            int len = idList_.Count;
            for (int i = len - 1; i >= 0; i--)
            {
                list.Add(idList_[i]);
            }

            return list;
        }

        /// <summary>ソートを反転する</summary>
        /// <returns>ソート済み</returns>
        public List<long> ChangeSort(List<long> idList_)
        {
            // IdList is cleared and refilled on each call, and a copy is returned so the caller's
            // list is independent of it. Example: [5, 6, 7] returns [7, 6, 5] and toggles
            // Descending to Ascending.
            IdList.Clear();

            //要素数
            int len = idList_.Count;
            //idの並び替え
            for (int i = len - 1; i >= 0; i--)
            {
                IdList.Add(idList_[i]);
            }

            //ソート方法の変更
            if (IsAscending())
            {
                Type = SortType.Descending;
            }
            else
            {
                Type = SortType.Ascending;
            }

            return new List<long>(IdList);
        }
    }
    #endregion
}
