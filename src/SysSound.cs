/*
 * Turns each sound use into a CueSheetInfo chosen by a (type, category, id) triple of integers.
 * Every public getter only picks the triple, sometimes from an argument or an enum value, and
 * passes it to getCueSheetInfo. That method formats the triple into a cue sheet name, a
 * folder-relative path and download paths for the .acb and .awb files. Nothing is cached or
 * shared, so each call returns a new object.
 */
using Stage.Share;

/// <summary>
/// サウンドで利用している情報などを定義している.
/// </summary>
public static class SysSound
{
    /// <summary>
    /// Several getters share type 1, category 1 and differ only by id, so GetTitleVoice(2) returns
    /// the same sheet as GeResultSe.
    /// </summary>
    public static CueSheetInfo GetBasic() { return getCueSheetInfo(1, 1, 1); }
    public static CueSheetInfo GeResultSe() { return getCueSheetInfo(1, 1, 2); }
    public static CueSheetInfo GetTitleVoice(int cue_id) { return getCueSheetInfo(1, 1, cue_id); }
    /// <summary>
    /// ボリュームの現在値をサンプルボイスで聞くときに利用するCueSheetId
    /// </summary>
    public static CueSheetInfo GetVolumeVoice() { return getCueSheetInfo(1, 1, 6); }
    /// <summary>
    /// ダウンロードシーンで再生するボイスのシートはとりあえず汎用レイアウト向けを使う
    /// </summary>
    public static CueSheetInfo GetDownloadVoice() { return getCueSheetInfo(1, 1, 7); }
    /// <summary>
    /// ストーリー開始時のチャプタータイトルボイスシートを返す
    /// </summary>
    public static CueSheetInfo GetStoryTitleVoice() { return getCueSheetInfo(1, 1, 8); }
    /// <summary>
    /// ナビボイスシートを返す
    /// </summary>
    public static CueSheetInfo GetNaviVoice() { return getCueSheetInfo(1, 1, 9); }

    /// <summary>
    /// エイプリルフールタイトルボイスシートを返す
    /// </summary>
    public static CueSheetInfo GetTitleVoice_aprilFool() { return getCueSheetInfo(1, 1, 10); }
    public static CueSheetInfo GetBasicBgm() { return getCueSheetInfo(3, 1, 1); }
    /// <summary>
    /// The musicId becomes the sheet id directly: GetMusic(5) yields the sheet name
    /// "Sound007_001_005".
    /// </summary>
    public static CueSheetInfo GetMusic(int musicId) { return getCueSheetInfo(7, 1, musicId); }

    /// <summary>
    /// Character voices all use type 8; the category picks the scene (2 part, 3 card, 4 scout, 5
    /// login, 7 challenge, 8 in-game, 10 event vote) and the id is the character id.
    /// </summary>
    public static CueSheetInfo GetPartVoice(int charaId) { return getCueSheetInfo(8, 2, charaId); }

    /// <summary>
    /// The enum member is cast to its integer value, which then serves as the character id.
    /// </summary>
    public static CueSheetInfo GetPartVoiceIsuke() { return getCueSheetInfo(8, 2, (int)SysDef.ID_CHARACTER.ISUKE); }

    public static CueSheetInfo GetCardVoice(int charaId) { return getCueSheetInfo(8, 3, charaId); }
    public static CueSheetInfo GetScoutVoice(int charaId) { return getCueSheetInfo(8, 4, charaId); }
    public static CueSheetInfo GetLoignVoice(int charaId) { return getCueSheetInfo(8, 5, charaId); }
    public static CueSheetInfo GetChallengeVoice(int charaId) { return getCueSheetInfo(8, 7, charaId); }
    public static CueSheetInfo GetInGameVoice(int charaId) { return getCueSheetInfo(8, 8, charaId); }
    /// <summary>
    /// The vote section's enum value is used as the id in place of a character id.
    /// </summary>
    public static CueSheetInfo GetVoteEventTopVoice(Sys.VoteSection sec) { return getCueSheetInfo(8, 9, (int)sec); }
    public static CueSheetInfo GetEventVoteVoice(int charaId) { return getCueSheetInfo(8, 10, charaId); }


    public static CueSheetInfo GetPeformanceSe(int id) { return getCueSheetInfo(10, 1, id); }
    public static CueSheetInfo GetPeformanceBasicSe() { return getCueSheetInfo(11, 5, 1); }
    public static CueSheetInfo GetPeformanceBgm(int id) { return getCueSheetInfo(11, 2, id); }
    /// <summary>
    /// Type 12 sheets take their id from enum members. Entries in the same category differ only by
    /// which member is cast, as with SE and BGM here and in the Etude pair.
    /// </summary>
    public static CueSheetInfo GetInGameSeArbeitSe() { return getCueSheetInfo(12, 1, (int)ID_ARBEIT.SE); }
    public static CueSheetInfo GetInGameSeArbeitBgm() { return getCueSheetInfo(12, 1, (int)ID_ARBEIT.BGM); }
    public static CueSheetInfo GetInGameSeArbeitCommon() { return getCueSheetInfo(12, 3, (int)ID_ARBEIT_COMMON.SE1); }
    public static CueSheetInfo GetLoginSe() { return getCueSheetInfo(12, 4, (int)ID_LOGIN.SE); }
    public static CueSheetInfo GetRankUpSe() { return getCueSheetInfo(12, 5, (int)ID_RANKUP.SE); }
    public static CueSheetInfo GetLessonSe() { return getCueSheetInfo(12, 6, (int)ID_LESSON.SE); }
    public static CueSheetInfo GetDigestSe() { return getCueSheetInfo(12, 7, (int)ID_DIGEST.SE); }
    public static CueSheetInfo GetCardSe() { return getCueSheetInfo(12, 8, (int)ID_CARD.SE); }
    public static CueSheetInfo GetScoutSe() { return getCueSheetInfo(12, 9, (int)ID_SCOUT.SE); }
    public static CueSheetInfo GetStorySe() { return getCueSheetInfo(12, 10, (int)ID_STORY.SE); }
    public static CueSheetInfo GetChallengeRookieSe() { return getCueSheetInfo(12, 12, (int)ID_CHALLENGE_ROOKIE.SE); }
    public static CueSheetInfo GetEtudeSe() { return getCueSheetInfo(12, 13, (int)ID_ETUDE.SE); }
    public static CueSheetInfo GetEtudeBGm() { return getCueSheetInfo(12, 13, (int)ID_ETUDE.BGM); }
    public static CueSheetInfo GetKameponSe() { return getCueSheetInfo(12, 14, (int)ID_KAMEPON.SE); }
    public static CueSheetInfo GetEventVoteSe() { return getCueSheetInfo(12, 15, (int)ID_EVENTVOTE.SE); }
    public static CueSheetInfo GetOutingSe() { return getCueSheetInfo(12, 17, (int)ID_OUTING.SE); }
    public static CueSheetInfo GetOutingMainSe() { return getCueSheetInfo(12, 18, (int)ID_OUTING_MAIN.SE); }


    /// <summary>
    /// The category encodes the year. General always gives category 1. Any other type gives
    /// yearCount * 100 + 1, so yearCount 2 yields "Sound008_201_" plus the padded chara id.
    /// yearCount 0 also yields 1, the same sheet as General.
    /// </summary>
    public static CueSheetInfo GetMyPageVoice(int yearCount, int charaId, Sys.MypageVoiceType type_ = Sys.MypageVoiceType.Others) {


        return getCueSheetInfo(8,
                  type_ == Sys.MypageVoiceType.General ?
                      1 :
                      yearCount * 100 + 1
                  ,charaId);
    }

    /// <summary>
    /// Trace for (7, 1, 5): header "Sound007", name "Sound007_001_005", path
    /// "Sound007/Sound007_001_005", and download files "Sound/Sound007/Sound007_001_005.acb" and
    /// ".awb".
    /// </summary>
    private static CueSheetInfo getCueSheetInfo(int type, int category, int id) {
        CueSheetInfo cueSheetInfo = new CueSheetInfo();

        // The "000" format pads to at least three digits but does not truncate, so 1234 gives
        // "Sound1234" and a negative -5 gives "Sound-005".
        string fileHeader = string.Format("Sound{0:000}", type);
        string name       = fileHeader + string.Format("_{0:000}_{1:000}", category, id);
        string path       = fileHeader + "/" + name;
        string downloadPath = "Sound/" + path;

        cueSheetInfo.cueSheetName             = name;
        cueSheetInfo.cueSheetPath             = path;
        cueSheetInfo.cueSheetAcbDownloadPath  = downloadPath + ".acb";
        cueSheetInfo.cueSheetAwbDownloadPath = downloadPath + ".awb";

        return cueSheetInfo;
    }

    /// <summary>
    /// A plain holder with public fields and no checks; getCueSheetInfo sets all four, and the two
    /// download paths differ only in their extension.
    /// </summary>
    public class CueSheetInfo
    {
        public string cueSheetName;
        public string cueSheetPath;
        public string cueSheetAcbDownloadPath;
        public string cueSheetAwbDownloadPath;
    }
}
