/*
 * Shows a petit event's result panel: the gained points animate, any reward items are shown one at
 * a time, and a full-screen tap closes the panel. Setup must run before In, because the point
 * effect and the prefab creation use the cue sheet and tag name it stores. Per-frame work runs
 * through one Procedure, whose update step is swapped as the flow moves on: waitPointProc while
 * the point effect plays, then downloadWait while reward icons load. Reward dialogs then chain
 * through their FinishOut callbacks. The touch screen's tap plays the exit animation and hands
 * control back through the callback given to In.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Others.RankingBorderInfo;
using Comm.Core.Api.GenericObjects.Master.MItem;
using System.Collections;

public class UIDialogResult_Petit : MonoAutoHierarchy
{

    [UnityEngine.Serialization.FormerlySerializedAsAttribute("m_point")]
    [SerializeField]
    private CommonPoint m_point;

    [UnityEngine.Serialization.FormerlySerializedAsAttribute("m_rootInfo")]
    [SerializeField]
    private Transform m_rootInfo;
    [UnityEngine.Serialization.FormerlySerializedAsAttribute("m_labelBonus")]
    [SerializeField]
    private UILabel m_labelBonus;

    [UnityEngine.Serialization.FormerlySerializedAsAttribute("m_anime")]
    [SerializeField]
    private CommonAnimatorObject m_anime;

    [UnityEngine.Serialization.FormerlySerializedAsAttribute("m_col")]
    [SerializeField]
    private BoxCollider m_col;

    App.UI                      m_ui;
    string                      m_tagName;

    ItemEventInfoRootObject     m_infoRoot;

    long                        m_event_point_before;
    long                        m_event_point_after;
    /// <summary>
    /// Null and zero both hide the bonus panel; the label is still formatted, with null shown as 0.
    /// </summary>
    long? m_syun_bonus;

    System.Action               onAfterOut;

    private                     AppCueSheet m_cueSheet;
    /// <summary>
    /// Reused across runs: download_rewardIcons clears and refills it, then in_reward works through
    /// this same list in place, removing each entry as it is shown.
    /// </summary>
    private                     List<ItemEventInfo.ItemEventInfoObject> m_rewardInfos = new List<ItemEventInfo.ItemEventInfoObject>();

    UIDialogEventPtReward       m_dialogReward;
    TouchScreen                 m_touchScreen;


    protected override void Reset()
    {
        base.Reset();
        setHierarchy(out m_point);
        setHierarchy(out m_rootInfo, "Ctrl_Info");
        // The bonus label is searched under m_rootInfo, so Ctrl_Info has to be bound first.
        setHierarchy(m_rootInfo, out m_labelBonus, "Label_Info");
        setHierarchy(out m_anime, "Ctrl_Result");
        setHierarchy(out m_col, "Ctrl_Filter");
    }


    Procedure              m_proc = new Procedure();
    /// <summary>
    /// True from the start of the point effect until afterCorountine first runs, so the
    /// end-of-effect path and the skip tap cannot both move the flow forward.
    /// </summary>
    bool                   m_is_coroutine;
    System.Collections.IEnumerator  m_enum;

    /// <summary>
    /// True with no info root or no item array, as well as with a non-empty array; only an empty
    /// array goes straight to the touch screen. With no info root nothing is collected, so
    /// in_reward still ends at the touch screen after the download wait.
    /// </summary>
    private bool isReward { get { return (m_infoRoot == null || m_infoRoot.item_event_info == null || m_infoRoot.item_event_info.Length > 0); } }

    private void Update() { m_proc.Update(); }

    void Log(string log)
    {
    }

    public void Setup(App.UI ui, string tagName)
    {
        m_ui                           = ui;
        m_tagName                      = tagName;

        SysSound.CueSheetInfo cueSheetInfo = SysSound.GeResultSe();
        m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(cueSheetInfo.cueSheetName, false, cueSheetInfo.cueSheetPath, null);

        m_col.enabled       = true;
    }
    public void In(long event_point_before, long event_point_after, long? syun_bonus, ItemEventInfoRootObject infoRoot, System.Action OnAfterOut)
    {
        m_event_point_before = event_point_before;
        m_event_point_after = event_point_after;
        m_syun_bonus = syun_bonus;
        m_infoRoot                  = infoRoot;
        onAfterOut                  = OnAfterOut;

        in_result();
    }

    private void in_result()
    {
        // Example: before 1200 and after 1500 give getPoint 300, counted up from 1200 to 1500.
        long getPoint = m_event_point_after - m_event_point_before;
        long nowPoint = m_event_point_before;
        long afterPoint = m_event_point_after;

        gameObject.SetActive(true);

        m_point.SetColorContainer(0);

        m_point.SetNumPt(getPoint, nowPoint);
        m_rootInfo.gameObject.SetActive(m_syun_bonus.HasValue && m_syun_bonus.Value != 0);

        long bonusValue = m_syun_bonus ?? 0;
        string bonusMessageBase = SysString.GetCommon(FixedStringAppStringCmn.ID.ResultBoost_4);
        m_labelBonus.text = string.Format(bonusMessageBase, bonusValue, SysString.Exp);

        // Runs when the intro animation calls back: starts the point effect enumerator that
        // waitPointProc steps each frame, and turns a tap on the filter into a skip that sets the
        // final value and stops cue "1".
        System.Action willAct = () =>
        {
            m_is_coroutine = true;
            m_enum = m_point.PointEffect(m_cueSheet, "1", false, getPoint, nowPoint, afterPoint);
            m_proc.FuncUpdate = waitPointProc;

            UIEventListener.Get(m_col.gameObject).onClick = (GameObject go) =>
            {
                MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                m_point.SetPoint(getPoint, nowPoint, afterPoint);

                m_cueSheet.stop("1", false);
                afterCorountine();
            };
        };

        m_anime.In(willAct, true);
    }

    void waitPointProc()
    {
        // Steps the point effect once per frame; once it has no more steps, the flow moves on.
        if (!m_enum.MoveNext())
        {
            afterCorountine();
        }
    }

    void afterCorountine()
    {
        // A second entry returns here, so the reward or touch-screen step starts only once even if
        // a skip tap and the last effect step both arrive.
        if (!m_is_coroutine)
        {
            return;
        }

        // Removes the skip handler so later taps on the filter do nothing.
        UIEventListener.Get(m_col.gameObject).onClick   = null;
        m_proc.Func                                     = null;
        m_enum                                          = null;

        m_is_coroutine = false;

        if (isReward)
        {
            download_rewardIcons();
        }
        else
        {
            in_touchScreen();
        }
    }

    private void download_rewardIcons()
    {
        Log("ダウンロード開始");
        m_rewardInfos.Clear();

        if (m_infoRoot != null && m_infoRoot.item_event_info != null && m_infoRoot.item_event_info.Length > 0)
        {
            for (int i = 0, max = m_infoRoot.item_event_info.Length; i < max; i++)
            {
                ItemEventInfo.ItemEventInfoObject rewardInfo = m_infoRoot.item_event_info[i];
                // Null entries are dropped, so they are neither downloaded nor shown.
                if (rewardInfo == null)
                {
                    continue;
                }
                m_rewardInfos.Add(rewardInfo);
            }
        }
        for (int i = 0, max = m_rewardInfos.Count; i < max; i++)
        {
            ItemEventInfo.ItemEventInfoObject rewardInfo = m_rewardInfos[i];
            string path                                         = SysPath.GetIcon(rewardInfo.type, rewardInfo.option_id);
            // Queues one icon download per reward under the tag name; downloadWait then polls each
            // frame until the manager stops reporting a download.
            AppResourceManager.Download(path, m_tagName);
        }

        m_proc.FuncUpdate = downloadWait;
    }

    private void downloadWait()
    {
        Log("ダウンロード終了待ち");

        bool isDownload = AppResourceManager.IsDownload;
        if (isDownload) return;

        m_proc.Func = null;

        in_reward(m_rewardInfos);
    }

    /// <summary>
    /// Shows one reward per call: the first entry is displayed and removed, and the dialog's
    /// FinishOut calls this again with the shorter list. Three rewards give three dialogs, then the
    /// touch screen when the list is empty.
    /// </summary>
    private void in_reward(List<ItemEventInfo.ItemEventInfoObject> itemInfos)
    {
        if (itemInfos.Count == 0)
        {
            in_touchScreen();
        }
        else
        {
            if (m_dialogReward == null)
            {
                m_dialogReward = UIDialogManagerEvent.CreateGetRewardEventPt(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Result_Petit_Title01), null, App.UI.Overlay, m_tagName);
            }

            var itemInfo = itemInfos[0];

            // The trailing 0 in the format makes a zero minimum show as "0", not as an empty
            // string.
            string formattedMinpt = String.Format("{0:#,0}", itemInfo.min_event_point);  //  20,000

            var messageBase = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Result_Petit_Text01);
            var message = string.Format(messageBase, formattedMinpt);

            m_dialogReward.In(message, itemInfo);

            itemInfos.Remove(itemInfo);	// 処理済みを削除
	                                // 新しいリストを作って渡してもよかったけど
	                                // 複数人報酬配布でまた受け渡しやっているので
	                                // 二度手間になるなぁ・・・と思って

            m_dialogReward.FinishOut = () => { in_reward(itemInfos); };
        }
    }

    void in_touchScreen()
    {
        // Created on the overlay and bound to its tap handler only on first use; later calls just
        // re-enable and show it.
        if (m_touchScreen == null)
        {
            string path = "Prefab/UI/Dialog/TouchScreen.prefab";
            GameObject go = AppUIManager.CreateInstance(path, App.UI.Overlay, m_tagName);
            m_touchScreen = go.GetComponent<TouchScreen>();
            m_touchScreen.SetDelegate(onClick_touchScreen);
        }
        m_touchScreen.Collider.enabled = true;
        m_touchScreen.In();
    }

    void onClick_touchScreen()
    {
        MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();

        // Turning the collider off first keeps a second tap from starting the exit again.
        m_touchScreen.Collider.enabled = false;
        m_touchScreen.Off();

        // After the exit animation, the panel is deactivated and then the caller's callback runs,
        // if one was given.
        m_anime.Out(() => {
            gameObject.SetActive(false);

            if (onAfterOut != null)
            {
                onAfterOut();
            }
        });
    }
}
