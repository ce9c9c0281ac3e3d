/*
 * Plays and stops vote-event character voices from a single cue sheet chosen by the event's vote
 * section, and downloads or removes that sheet's files. The page's card-change code reaches it
 * through the scene instance.
 */
using UnityEngine;

public class EventPageVoteVoice
{
    /// <summary>
    /// CueSheet情報
    /// </summary>
    private SysSound.CueSheetInfo CueSheetInfo { get; set; }
    /// <summary>
    /// CueSheet
    /// </summary>
    private AppCueSheet CueSheet { get; set; }

    /// <summary>
    /// コンストラクター
    /// </summary>
    /// <param name="eventId_">イベントId</param>
    public EventPageVoteVoice(int eventId_)
    {
        Sys.VoteSection voiceSection = SysMaster.GetEventVoteSection(eventId_);
        CueSheetInfo = SysSound.GetVoteEventTopVoice(voiceSection);
    }

    /// <summary>
    /// ボイス再生
    /// </summary>
    /// <param name="charaId_">キャラクターID</param>
    public void Play(int charaId_)
    {
        // The cue sheet is added on the first Play or Stop and reused afterwards. If adding
        // returns null, the call does nothing and the next call tries again.
        if (CueSheet == null)
        {
            CueSheet = AppCueSheetManager.Instance.addCueSheetList(CueSheetInfo.cueSheetName, false, CueSheetInfo.cueSheetPath);
        }
        if (CueSheet != null)
        {
            // The character id in decimal is the cue name, so 12 becomes "12".
            CueSheet.playVoice(charaId_.ToString());
        }
    }

    /// <summary>
    /// ボイスストップ
    /// </summary>
    public void Stop()
    {
        if (CueSheet == null)
        {
            CueSheet = AppCueSheetManager.Instance.addCueSheetList(CueSheetInfo.cueSheetName, false, CueSheetInfo.cueSheetPath);
        }
        if (CueSheet != null)
        {
            CueSheet.stop();
        }
    }

    /// <summary>
    /// ダウンロード
    /// </summary>
    public void Download()
    {
        if (CueSheetInfo != null)
        {
            // Both the ACB and AWB files are requested under the "EventPage" group. Nothing
            // happens when there is no cue sheet info.
            download(CueSheetInfo.cueSheetAcbDownloadPath);
            download(CueSheetInfo.cueSheetAwbDownloadPath);
        }
    }

    /// <summary>
    /// ダウンロード
    /// </summary>
    /// <param name="path_">パス</param>
    private void download(string path_)
    {
        AppResourceManager.Download(path_, "EventPage", null);
    }

    /// <summary>
    /// 削除
    /// </summary>
    public void Remove()
    {
        if (CueSheetInfo != null)
        {
            AppCueSheetManager.Instance.removeCueSheet(CueSheetInfo.cueSheetName);
        }
    }
}
