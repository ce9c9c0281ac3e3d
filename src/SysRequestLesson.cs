using System;

/// <summary>
/// レッスン系通信のリクエストクラス
/// </summary>
public class SysRequestLesson {
    /// <summary>
    /// レッスン開始通信API
    /// </summary>
    /// <param name="programId">プログラムID. </param>
    /// <param name="lessonId">レッスンID.</param>
    /// <param name="lessonEpisodeId">レッスンエピソードID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Advend(int programId, int lessonId, int lessonEpisodeId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Lesson.Advend.Request.Main request = new Comm.Core.Api.Lesson.Advend.Request.Main();
        // The three ids are copied into the request unchanged. The result arrives only through
        // responseDel.
        request.program_id = programId;
        request.lesson_id = lessonId;
        request.lesson_episode_id = lessonEpisodeId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.LessonAdvend, responseDel, request);
    }

    /// <summary>
    /// レッスン終了通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Destruction(Action<Comm.Api.enStatusCode> responseDel) {
        // This call sends no request body, so the server works out which lesson to end on its
        // side.
        SysRequest.Request(Comm.Api.enApiType.LessonDestruction, responseDel, null);
    }

    /// <summary>
    /// レッスン終了通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="lessonId">レッスンID.</param>
    /// <param name="hash">リトライ用復元ハッシュ値.</param>
    /// <param name="lessonCount">レッスンカウント.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void End(int programId, int lessonId, string hash, int lessonCount, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Lesson.End.Request.Main request = new Comm.Core.Api.Lesson.End.Request.Main();
        // The hash and lesson count are sent with the ids so that a retried call can restore the
        // same lesson state.
        request.program_id = programId;
        request.lesson_id = lessonId;
        request.hash = hash;
        request.lesson_count = lessonCount;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.LessonEnd, responseDel, request);
    }

    /// <summary>
    /// レッスン再開通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="lessonId">レッスンID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Resume(int programId, int lessonId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Lesson.Resume.Request.Main request = new Comm.Core.Api.Lesson.Resume.Request.Main();
        // Only the program and lesson ids are sent, and the server picks up the lesson that is
        // already running.
        request.program_id = programId;
        request.lesson_id = lessonId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.LessonResume, responseDel, request);
    }

    /// <summary>
    /// レッスン開始通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="lessonId">レッスンID.</param>
    /// <param name="useDeckNo">デッキ番号</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Start(int programId, int lessonId, int useDeckNo, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Lesson.Start.Request.Main request = new Comm.Core.Api.Lesson.Start.Request.Main();
        // useDeckNo chooses which of the player's lesson decks is used.
        request.program_id = programId;
        request.lesson_id = lessonId;
        request.use_deck_no = useDeckNo;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.LessonStart, responseDel, request);
    }

    /// <summary>
    /// レッスン操作通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="lessonId">レッスンID.</param>
    /// <param name="hash">リトライ用復元ハッシュ値.</param>
    /// <param name="lessonCount">レッスンカウント.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Step(int programId, int lessonId, string hash, int lessonCount, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Lesson.Step.Request.Main request = new Comm.Core.Api.Lesson.Step.Request.Main();
        // This takes the same fields as End, so every step carries the hash and count needed to
        // restore the lesson on a retry.
        request.program_id = programId;
        request.lesson_id = lessonId;
        request.hash = hash;
        request.lesson_count = lessonCount;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.LessonStep, responseDel, request);
    }
}
