/*
 * Drives the present box screen. It wires the tab, filter, sort, list, character and receive-all
 * button parts together, animates them in and out, and turns receive responses into a queue of
 * dialogs. onAwake must run before onStart, because the dialogs are created there. onStart runs
 * setUp as a coroutine and then init, which selects the box tab and plays every part's In
 * animation. Tab switches and filter and sort changes come back as callbacks registered in setUp.
 * After a receive succeeds, the reward, expired and limit dialogs are chained through ActTask, so
 * each one opens only after the previous one finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PresentMain : MonoBehaviour {
    [SerializeField]
    private PresentMainList m_list = null;
    [SerializeField]
    private PresentMainTab m_tab = null;
    [SerializeField]
    private PresentMainFilter m_filter = null;
    [SerializeField]
    private PresentMainSort m_sort = null;
    [SerializeField]
    private PresentMainCharactor m_chara = null;
    [SerializeField]
    private PresentMainBtn m_btnAll = null;
    /// <summary>
    /// Created in onAwake; expiredIn and the receive handlers use it, so onAwake must run before
    /// any of them.
    /// </summary>
    private PresentDialogManager m_dialog;
    /// <summary>
    /// True when the history tab must reload its data. init and every successful receive set it;
    /// updateHistory clears it after the history list is rebuilt.
    /// </summary>
    private bool m_boxGet;

    /// <summary>
    /// 再取得したプレゼントボックスのレスポンス.
    /// </summary>
    public Comm.Core.Api.Box.Get.Response.Root BoxGet { get { return Comm.ApiCommManager.Instance.DataStoreReader.BoxGet; } }

    /// <summary>
    /// 取得したプレゼントボックスのレスポンス.
    /// </summary>
    public Comm.Core.Api.Box.List.Response.Root BoxList { get { return Comm.ApiCommManager.Instance.DataStoreReader.BoxList; } }
    public PresentData Data { get { return AppScene<AppScenePresent>.Instance.Data; } }

    /// <summary>
    /// 起動時.
    /// </summary>
    public void onAwake() {
        m_dialog = new PresentDialogManager();
    }

    /// <summary>
    /// 開始時.
    /// </summary>
    public void onStart() {
        // init is passed as setUp's finish callback, so it runs only after every part has been set
        // up.
        StartCoroutine(setUp(init));
    }

    /// <summary>
    /// イン.
    /// </summary>
    public void In() {
        m_filter.In();
        m_sort.In();
        m_chara.In();
        m_tab.In();
        m_btnAll.In();
        // begin is not called right away; it runs when the list's In animation ends.
        m_list.In(begin);
    }

    /// <summary>
    /// アウト.
    /// </summary>
    /// <param name="finish_">アニメ終了後に呼ぶデリゲート.</param>
    public void Out(System.Action finish_) {
        // The collider is turned on here and at each tab switch; begin and animEnd turn it off
        // again once the list animation has finished.
        AppUICollider.On();
        m_filter.Out();
        m_sort.Out();
        m_chara.Out();
        m_tab.Out();
        m_btnAll.Out();
        // Only the list gets finish_, so it runs when the list's Out animation ends, whatever the
        // other parts are doing.
        m_list.Out(finish_);
    }

    /// <summary>
    /// セットアップ.
    /// </summary>
    private IEnumerator setUp(System.Action finish_) {
        m_tab.SetUp(tabBox, tabHistory);
        m_filter.SetUp(Data, changeFilter);
        m_sort.SetUp(changeSort);
        // Waits one frame, so the list is set up on the next frame, after the tab, filter and sort
        // parts that it takes as arguments.
        yield return null;
        m_list.SetUp(Data, m_filter, m_sort);
        m_chara.SetUp();
        m_btnAll.SetUp(m_filter, btnGetAll);
        if (finish_ != null) {
            finish_();
        }
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    private void init() {
        // Starting as true makes the first visit to the history tab fetch history from the server.
        m_boxGet = true;
        // Each item's receive action reports its present ID to btnGet.
        m_list.GetItemEvent(btnGet);
        m_tab.TabBox();
        m_sort.ChangeBox();
        m_filter.ChangeBox();
        m_list.UpdateBox();
        m_btnAll.Update();
        In();
    }

    /// <summary>
    /// Runs once the opening list animation has finished. It starts the navi, turns the collider
    /// off and shows any expired presents from the initial box list.
    /// </summary>
    private void begin() {
        AppScene<AppScenePresent>.Instance.Navi.Play();
        AppUICollider.Off();
        expiredIn();
    }

    private void tabBox() {
        AppUICollider.On();
        m_filter.ChangeBox();
        m_sort.ChangeBox();
        m_list.UpdateBox();
        // The receive-all button is shown only on the box tab; updateHistory hides it again.
        m_btnAll.Enable();
        m_list.On(animEnd);
    }

    private void tabHistory() {
        AppUICollider.On();
        // History is fetched only when stale. On a failed fetch, only the collider is turned off
        // and the history view is not rebuilt.
        if( m_boxGet == true) {
            Data.UpdateHistory(updateHistory,(int code_)=> {
                AppUICollider.Off();

            });
        } else {
            updateHistory();
        }
    }

    private void updateHistory() {
        m_sort.ChangeHistory();
        m_filter.ChangeHistory();
        // Filter results are recomputed only when new history has just been fetched; otherwise the
        // earlier results are kept.
        if (m_boxGet == true) {
            m_filter.Execute();
        }
        m_list.UpdateHistory(m_boxGet);
        m_btnAll.Disable();
        m_list.On(animEnd);
        // Cleared last, because UpdateHistory and the check above still need the old value.
        m_boxGet = false;
    }

    private void animEnd() {
        AppUICollider.Off();
    }

    private void changeSort() {
        m_list.Update(true);
    }

    /// <summary>
    /// term_ and kind_ go unused here because the filter has already applied them; only the list
    /// and the button are refreshed.
    /// </summary>
    private void changeFilter(PresentMainFilterBase.Term.Type term_, PresentMainFilterBase.Kind.Type kind_) {
        m_list.Update(true);
        m_btnAll.Update();
    }

    /// <summary>
    /// Shows the expired dialog for BoxList's expired_list. If the response is null, or its list is
    /// null or empty, finish_ runs at once instead (when it is given).
    /// </summary>
    private void expiredIn(System.Action finish_ = null) {
        System.Action act = () => {
            if(finish_ != null) { finish_(); }
        };

        if(BoxList == null) {
            act();
            return;
        }

        var data = BoxList.body.expired_list;
        if(data == null) {
            act();
            return;
        }

        if(data.Length < 1) {
            act();
            return;
        }

        var str = PresentString.Reward.GetRewardTimeOver(data);
        m_dialog.Expired.Set(str).FinishDel(finish_).In();
    }

    /// <summary>
    /// Sends a receive request for a single present. Error handling is left to PresentManager,
    /// which opens the network error dialog itself.
    /// </summary>
    private void btnGet(long presentId_) {
        var list = new long[] { presentId_ };
        MonoSingleton<PresentManager>.Instance.ConnectBoxGet(list, boxGetSuccess, (int errorCode_) => { });
    }

    private void btnGetAll() {
        // Asks the list for the box numbers to receive, passing 100. A null or empty result sends
        // no request.
        var idxList = m_list.GetBoxAll(100);
        if(idxList == null) {
            return;
        }

        if(idxList.Count < 1) {
            return;
        }

        MonoSingleton<PresentManager>.Instance.ConnectBoxGet(idxList.ToArray(), boxGetAllSuccess, (int errorCode_) => { });
    }

    /// <summary>
    /// 所持アイテムを受け取り成功時.
    /// </summary>
    private void boxGetSuccess() {
        // Marks history as stale, since a receive changes it. Dialog order: if something was
        // received, the reward dialog comes first and then the expired dialog; otherwise the
        // expired dialog comes first and then the failure dialog. Box numbers are removed from the
        // list before any dialog opens.
        m_boxGet = true;
        var task = new ActTask();
        var boxNoList = new List<long>();
        // Expired box numbers are collected first, so they are removed together with the received
        // ones. expiredAct is null when nothing expired, and ActTask.Add drops a null step.
        var expiredAct = getExpiredList(ref boxNoList);

        if(getBoxList(ref task, ref boxNoList) == true) {
            task.Add(expiredAct);
        } else {
            task.Add(expiredAct);
            getFailtureList(ref task);
        }
        m_list.RemoveBox(boxNoList);
        m_btnAll.Update();
        // Starts the chain; the empty final callback means nothing runs after the last dialog
        // closes.
        task.Exec(()=>{ });
    }

    /// <summary>
    /// 所持アイテム全て取得成功時.
    /// </summary>
    private void boxGetAllSuccess() {
        // Receive-all order: the reward summary, then LimitAll if failure_list has entries, then
        // the expired dialog. When nothing was received, LimitAll is queued whether or not
        // failure_list has entries, followed by the expired dialog.
        m_boxGet = true;
        var task = new ActTask();
        var boxNoList = new List<long>();
        var expiredAct = getExpiredList(ref boxNoList);

        if (getBoxList(ref task, ref boxNoList, true) == true) {
            if (isFailture() == true) {
                task.Add((finish_)=> {
                    m_dialog.LimitAll.FinishDel(finish_).In();
                });
            }
        } else {
            task.Add((finish_) => {
                m_dialog.LimitAll.FinishDel(finish_).In();
            });
        }
        task.Add(expiredAct);
        m_list.RemoveBox(boxNoList);
        m_btnAll.Update();
        task.Exec(() => { });
    }

    /// <summary>
    /// Reads the latest receive response and appends each expired box_no to boxNoList_. It returns
    /// a deferred dialog step, or null with nothing added when expired_list is null or empty.
    /// </summary>
    private System.Action<System.Action> getExpiredList(ref List<long> boxNoList_) {
        var list = BoxGet.body.expired_list;
        if (list == null || list.Length < 1) { return null; }

        var len = list.Length;
        for (int i = 0; i < len; ++i) {
            boxNoList_.Add(list[i].box_no);
        }

        return (finish_) => {
            m_dialog.Expired.Set(PresentString.Reward.GetRewardTimeOver(list)).FinishDel(finish_).In();
        };
    }

    /// <summary>
    /// Appends each received box_no and queues one dialog. It returns false, queuing nothing, when
    /// get_list is null or empty.
    /// </summary>
    private bool getBoxList(ref ActTask task_, ref List<long> boxNoList_, bool all_ = false) {
        var list = BoxGet.body.get_list;
        if(list == null || list.Length <1) { return false; }

        var len = list.Length;
        for(int i = 0; i < len; ++i) {
            boxNoList_.Add(list[i].box_no);
        }

        // A single receive names only the first entry of get_list, while all_ sums the whole list
        // by group through GetRewardAll.
        if(all_ == false) {
            task_.Add((finish_)=> {
                var str = PresentString.Reward.GetRewardName(list[0].type, list[0].option_id, list[0].num);
                m_dialog.RewardGet.Set(str).FinishDel(finish_).In();
            });
        } else {
            task_.Add((finish_)=> {
                var str = PresentString.Reward.GetRewardAll(list);
                m_dialog.RewardAll.Set(str).FinishDel(finish_).In();
            });
        }
        return true;
    }

    /// <summary>
    /// Queues one limit dialog, chosen only from the type of the first failure_list entry; nothing
    /// is queued when the list is null or empty. Some dialogs also get move actions that leave this
    /// screen through moveScene.
    /// </summary>
    private void getFailtureList(ref ActTask task_) {
        if(isFailture() == false) { return; }

        var list = BoxGet.body.failure_list;
        task_.Add((finish_)=> {
            switch((Sys.ItemType)list[0].type) {
                case Sys.ItemType.FreeDiamond: //ダイヤ
                m_dialog.LimitDiamond.MoveDel(moveScout).FinishDel(finish_).In();
                break;

                case Sys.ItemType.Coin: //コイン
                m_dialog.LimitAll.FinishDel(finish_).In();
                break;

                case Sys.ItemType.FriendPoint: //フレンドポイント
                m_dialog.LimitFriendPoint.MoveDel(moveScoutFrend).FinishDel(finish_).In();
                break;

                case Sys.ItemType.Card: //BS・S シナジーカード
                //case PresentData.IteamType.Arcana: //アルカナ (Sys.ItemType has no counterpart)

                var charaId = list[0].option_id.Value;
                var mCardObject = SysMaster.GetCardObject(charaId);
                var mCharaObject = SysMaster.GetCharaObject(mCardObject);
                // For a card, option_id is read as the card ID, and its character's chara_type
                // chooses the dialog. The stock dialog offers only the member screen, while the
                // card dialog offers both the member and shop screens.
                if(mCharaObject.chara_type == 4 || mCharaObject.chara_type == 5) {
                    m_dialog.LimitCardStock.MoveDel(moveMemberTop).FinishDel(finish_).In();
                } else {
                    m_dialog.LimitCard.MoveDel(moveMemberTop).MoveDel2(moveShopTop).FinishDel(finish_).In();
                }

                break;

                default:
                m_dialog.LimitAll.FinishDel(finish_).In();
                break;
            }
        });
    }

    private bool isFailture() {
        var list = BoxGet.body.failure_list;
        if (list == null || list.Length < 1) { return false; }
        return true;
    }

    private void moveScout() {
        moveScene(AppScreen.ScreenType.Scout_Top);
    }

    private void moveScoutFrend() {
        moveScene(AppScreen.ScreenType.Scout_Friend);
    }

    private void moveMemberTop() {
        moveScene(AppScreen.ScreenType.Member_Top);
    }

    private void moveShopTop() {
        moveScene(AppScreen.ScreenType.Menu_Shop_Top);
    }

    /// <summary>
    /// Plays every part's Out animation first, and changes scene only after the list's Out
    /// animation finishes.
    /// </summary>
    private void moveScene(AppScreen.ScreenType type_) {
        this.Out(()=> {
            AppSceneManager.Next(type_);
        });
    }

    /// <summary>
    /// Runs queued Action&lt;Action&gt; steps one after another. Each step gets a callback that
    /// starts the next step, and the last step's callback is the one passed to Exec. Example: for
    /// steps A and B, Exec(f) calls A(b), where b calls B(f).
    /// </summary>
    public class ActTask {
        private List<System.Action<System.Action>> m_list;
        public ActTask() {
            m_list = new List<System.Action<System.Action>>();
        }

        public void Add(System.Action<System.Action> act_) {
            // Null steps are ignored, which lets callers pass getExpiredList's null result without
            // checking.
            if (act_ != null) { m_list.Add(act_); }
        }

        /// <summary>
        /// With no steps, last is -1, so getAct returns finish_ and it runs immediately.
        /// </summary>
        public void Exec(System.Action finish_) {
            var max = m_list.Count;
            var last = max - 1;
            getAct(last,finish_)();
        }

        /// <summary>
        /// Builds the chain backwards: it wraps step idx_ around the continuation built so far,
        /// then recurses with idx_ - 1 until below 0. The action it returns therefore starts step
        /// 0.
        /// </summary>
        private System.Action getAct(int idx_, System.Action finish_) {
            if(idx_ >= 0 && idx_ < m_list.Count) {
                var a = new System.Action(() => {
                    m_list[idx_](finish_);
                });
                return getAct(idx_ - 1, a);
            } else {
                return finish_;
            }
        }
    }
}
