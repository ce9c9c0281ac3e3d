/*
 * A full-screen download panel that shows a random character guide with a voice line while assets
 * download, then verifies card images on worker threads. DownloadAssetLong queues this panel's own
 * assets, Create instantiates it, Init fills the guide list and shows it, and DownloadStart begins
 * the frame-driven stages. These go through Proc.Func from downloadProc to verifyProc or straight
 * to nextSceneTitle, which calls FinishDel once. Worker threads share m_cardList and a
 * lock-protected finished counter with the main thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using UnityEngine;

public class DownloadProgressLong : DownloadProgress
{
    public const string MainPath = "Prefab/UI/Download/Download.prefab";
    private class Info
    {
        public Texture icon;
        public string text;
        public int cueId;
    }
    [SerializeField]
    private Guide m_guid;
    [System.Serializable]
    private class Guide
    {
        [SerializeField]
        private UITexture m_icon;
        [SerializeField]
        private UILabel m_text;
        [SerializeField]
        private GameObject m_button;
        public void Setup(Info info)
        {
            Setup(info.icon, info.text);
        }
        public void Setup(Texture icon, string text)
        {
            m_icon.mainTexture	= icon;
            m_text.text         = text;
        }
        public void SetButton(System.Action del)
        {
            UIEventListener.Get(m_button).onClick = (obj)=>
            {
                MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

                if (del != null)
                {
                    del();
                }
            };
        }
    }
    private int         m_lastInfoIndex;
    private int         m_lastTextIndex;
    private List<Info>  m_infos     = new List<Info>();
    private List<string>m_texts     = new List<string>();
    private Texture     m_icon;
    private AppCueSheet m_cueSheet;
    /// <summary>
    /// Queues the two basic cue sheet files, the two download-voice cue sheet files, the panel
    /// prefab and one card icon per data entry, all under tagName, so Init can later load the icons
    /// with the same tag.
    /// </summary>
    public static void DownloadAssetLong(DownloadInfoScriptableObject info, string tagName)
    {
        var basic       = SysSound.GetBasic();
        AppResourceManager.Download(basic.cueSheetAcbDownloadPath, tagName, null);
        AppResourceManager.Download(basic.cueSheetAwbDownloadPath, tagName, null);
        var downVoice   = SysSound.GetDownloadVoice();
        AppResourceManager.Download(downVoice.cueSheetAcbDownloadPath, tagName, null);
        AppResourceManager.Download(downVoice.cueSheetAwbDownloadPath, tagName, null);
        AppResourceManager.Download(MainPath, tagName, null);
        var dataCnt     = info.datas.Count;
        for (int i = 0; i < dataCnt; i++)
        {
            DownloadInfoScriptableObject.Data data  = info.datas[i];
            AppResourceManager.Download(SysPath.GetCardIcon(data.charaId, data.variationId), tagName, null);
        }
    }
    public static DownloadProgressLong Create(DownloadInfoScriptableObject dataInfo, string tagName)
    {
        GameObject      go      = AppUIManager
            .CreateInstance(MainPath, App.UI.Main, tagName);
        DownloadProgressLong  ret     = go.GetComponent<DownloadProgressLong>();
        return ret;
    }
    private void OnDestroy()
    {
        // Dropping the callback and aborting workers here keeps a destroyed panel from finishing
        // or verifying further.
        FinishDel = null;
        if (m_threadObject != null)
        {
            m_threadObject.AbortThread();
        }
    }
    public System.Action FinishDel { get; set; }
    /// <summary>
    /// Unregisters the download-voice cue sheet that Init added and drops the finish callback.
    /// </summary>
    public void Resource()
    {
        var downVoice   = SysSound.GetDownloadVoice();
        MonoSingleton<AppCueSheetManager>
            .Instance.removeCueSheet(downVoice.cueSheetName);
        FinishDel     = null;
    }
    public void Init(DownloadInfoScriptableObject dataInfo, string tagName, System.Action finishDel, System.Action downloadDel)
    {
        var downVoice   = SysSound.GetDownloadVoice();
        // The cue sheet is registered only on the first Init, so a repeated Init reuses it.
        if (m_cueSheet == null)
        {
            m_cueSheet  = MonoSingleton<AppCueSheetManager>
                .Instance.addCueSheetList(downVoice.cueSheetName, false, downVoice.cueSheetPath);
        }
        if (m_infos.Count != 0)
        {
            m_infos.Clear();
        }
        var dataCnt     = dataInfo.datas.Count;
        for (int i = 0; i < dataCnt; i++)
        {
            DownloadInfoScriptableObject.Data   data    = dataInfo.datas[i];
            Info    tmp = new Info();
            // Loads the icon queued by DownloadAssetLong under the same tag.
            tmp.icon    = AppResourceManager.Load<Texture>(SysPath.GetCardIcon(data.charaId, data.variationId), tagName);
            tmp.text    = data.text;
            tmp.cueId   = data.cueId;
            m_infos.Add(tmp);
        }
        // The guide button picks a new random guide entry each click, after the click sound.
        m_guid.SetButton(changeGuid);
        changeGuid();
        setOn();
        // FinishDel is assigned after downloadDel returns, and is only invoked later from
        // nextSceneTitle.
        downloadDel();
        FinishDel       = finishDel;
    }
    private void changeGuid()
    {
        // Stops the voice of the entry currently shown before picking another.
        if (m_cueSheet != null && m_lastInfoIndex < m_infos.Count)
        {
            m_cueSheet.stop(m_infos[m_lastInfoIndex].cueId.ToString(), true);
        }
        var len         = m_infos.Count;
        if (len == 0)
        {
            return;
        }
        if (len == 1)
        {
            m_lastInfoIndex = 0;
        }
        else
        {
            // Tries up to 100 random picks for an index different from the current one: with 4
            // entries, a random value of 0.6 gives index 2. If all tries hit the current index, it
            // stays.
            int cnt     = 100;
            for (int i = 0; i < cnt; i++)
            {
                var ret = (int)(((float)m_infos.Count) * UnityEngine.Random.value);
                if (m_lastInfoIndex != ret)
                {
                    m_lastInfoIndex = ret;
                    break;
                }
            }
        }
        var info    = m_infos[m_lastInfoIndex];
        m_guid.Setup(info);
        m_cueSheet.playVoice(info.cueId.ToString());
    }
    private void changeText()
    {
        var len     = m_texts.Count;
        if (len == 0)
        {
            return;
        }
        var index   = (int)(((float)m_texts.Count) * UnityEngine.Random.value);
        var text    = m_texts[index];
        m_guid.Setup(m_icon, text);
    }
    /// <summary>
    /// Resets the iterator and hands per-frame control to downloadProc, which advances
    /// downloadAsync once per frame.
    /// </summary>
    public void DownloadStart()
    {
        m_enumerator    = downloadAsync();
        Proc.Func       = downloadProc;
    }
    private IEnumerator m_enumerator;
    private IEnumerator downloadAsync()
    {
        // Waits a frame at a time while the resource manager is still downloading.
        while (AppResourceManager.IsDownload)
        {
            yield return null;
        }
        m_enumerator    = null;
        var card        = SysMaster.Instance.m_card;
        // With master card data present the next stage is verification; otherwise the panel goes
        // straight to finishing.
        if (card != null && card.Length > 0)
        {
            Proc.Func   = verifyProc;
            startVerify();
        }
        else
        {
            Proc.Func = nextSceneTitle;
        }
        yield return null;
    }
    private void downloadProc()
    {
        if (m_enumerator == null)
        {
            return;
        }
        // Acts as a single check: while the iterator still yields, this frame ends here; once it
        // completes, both the iterator and the procedure are cleared.
        while (m_enumerator.MoveNext())
        {
            return;
        }
        m_enumerator    = null;
        Proc.Func       = null;
    }
    private void nextSceneTitle()
    {
		// Cleared first so this runs only once even though it was reached as Proc.Func.
		Proc.Func       = null;
        if (!AppFade.IsDone)
        {
            AppFade.FadeOff();
        }
        if (FinishDel != null)
        {
            FinishDel();
            // Cleared after the call so the callback fires at most once.
            FinishDel = null;
        }
    }
    protected override void on()
    {
    }
    protected override void off()
    {
    }
    /// <summary>
    /// Pairs a master card with the image path to verify for it.
    /// </summary>
    public class VerifyCard
    {
        private MCardObject m_mCardObject;
        private string      m_path;
        public VerifyCard(MCardObject mCardObject, string path)
        {
            m_mCardObject   = mCardObject;
            m_path          = path;
        }
        public MCardObject MCardObj { get { return m_mCardObject; } }
        public string Path          { get { return m_path; } }
    }
    public class VerifyThread
    {
        private System.Threading.Thread[] m_threads;
        public VerifyThread(int threadNum)
        {
            m_threads       = new System.Threading.Thread[threadNum];
        }
        /// <summary>
        /// Each thread gets its own index as its start argument, which verify uses as its first
        /// card index.
        /// </summary>
        public void StartThread(System.Action<object> action)
        {
            var paramAction = new System.Threading.ParameterizedThreadStart(action);
            var threadCnt   = m_threads.Length;
            for (int i = 0; i < threadCnt; i++)
            {
                var thread          = m_threads[i];
                thread              = new System.Threading.Thread(paramAction);
                m_threads[i]        = thread;
                thread.Start(i);
            }
        }
        /// <summary>
        /// Only threads already created are aborted; the array exists from construction, so this is
        /// reachable before StartThread too.
        /// </summary>
        public void AbortThread()
        {
            if (m_threads != null)
            {
                var threadCnt   = m_threads.Length;
                for (int i = 0; i < threadCnt; i++)
                {
                    var thread = m_threads[i];
                    if (thread != null)
                    {
                        thread.Abort();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Upper limit on worker threads; fewer are made when there are fewer cards.
    /// </summary>
    private const   int                             CreateThreadNum = 4;
    private         int                             m_createThreadNum;
    /// <summary>
    /// Incremented by worker threads under m_locker and polled by verifyProc on the main thread.
    /// </summary>
    private         int                             m_verifyFinishNum;
    private         List<VerifyCard>                m_cardList;
    private         VerifyThread                    m_threadObject;
    private         object                          m_locker = new object();
    private void verifyProc()
    {
        if (m_cardList != null)
        {
            // Progress is finished over total, 3 of 12 giving 0.25; an empty list counts as
            // complete.
            float progress  = m_cardList.Count == 0 ? 1 : (float)m_verifyFinishNum / (float)m_cardList.Count;
            SetProgress(progress, 1, progress, 1, 0, 1);
            // Once every card is counted the panel moves on to finishing; an empty list finishes
            // on the first frame with no threads started.
            if (m_verifyFinishNum >= m_cardList.Count)
            {
                nextSceneTitle();
            }
        }
    }
    private void startVerify()
    {
        m_cardList      = getCardList();
        var cardTotal   = m_cardList.Count;
        if (cardTotal > 0)
        {
            // Uses min(cards, 4) threads: with 2 cards, 2 threads.
            m_createThreadNum   = cardTotal < CreateThreadNum ? cardTotal : CreateThreadNum;
            m_threadObject      = new VerifyThread(m_createThreadNum);
            m_threadObject.StartThread(verify);
        }
    }
    private void verify(object obj)
    {
        var num         = m_cardList.Count;
        var index       = (int)obj;
        // Threads stride over the list: with 10 cards and 4 threads, thread 0 takes 0, 4, 8,
        // thread 1 takes 1, 5, 9, thread 2 takes 2, 6 and thread 3 takes 3, 7. Each card is
        // handled exactly once.
        while (index < num)
        {
            SysDownload.VerifyCard(m_cardList[index].MCardObj, m_cardList[index].Path);
            lock (m_locker)
            {
                m_verifyFinishNum++;
            }
            index       += m_createThreadNum;
        }
    }
    private List<VerifyCard> getCardList()
    {
        var ret           = new List<VerifyCard>();
        var len           = SysMaster.Instance.m_card.Length;
        for (int i = 0; i < len; i++)
        {
            var card        = SysMaster.Instance.m_card[i];
            // Master cards with bloom 2 are skipped.
            if (card.bloom != 2)
            {
                var mCard   = SysMaster.GetCardObject(card.card_id);
                // Chara and variation are zero-padded to three digits: chara 7, variation 12 gives
                // "Img/Card01/Card01_007_012.png".
                var path    = string.Format("Img/Card01/Card01_{0:000}_{1:000}.png", mCard.chara_id, mCard.variation_no);
                var verify  = AppResourceManager.IsNeedVerify(path);
                // Only images the resource manager reports as needing verification are kept, so
                // the list can be empty.
                if (verify)
                {
                    ret.Add(new VerifyCard(card, path));
                }
            }
        }
        return ret;
    }
}
