/*
 * Stores and loads the last selected spot and the last accessed event in app save data. A
 * selection is saved as one integer that packs the event id and spot id as eventId * 100 + spotId.
 * The two From helpers unpack it with division and remainder. Each save writes its value and
 * flushes save data at once.
 */
using UnityEngine;

/// <summary>
/// おでかけ選択画面のイベント、スポットの保存・読み込みに関するユーティリティです
/// </summary>
public static class OutingMapUtil
{
	//--セーブデータキー--
	public const string KeySelctedOutingSpot = "OutingMap_SelectedOutingSpot";
    public const string KeyAccessedOutingEvent = "OutingMap_AccessedOutingEvent";

    //--デフォルトID--
    public const int DefaultEventSpotID = 0;
    public const int DefaultEventID = 0;


    //--その他定数--
    public const int EventIdShift = 100; //イベントIDのspotの情報を持たせるためのシフト幅です。100にしておけば、100イベントまで作れます（DB内の上限イベント数）


    //--EventIdとSpotIdの扱い--
    /// <summary>
    /// イベントIDとスポットからでかけを一意に指定するIDを作り出します
    /// </summary>
    /// <param name="eventId">イベントID</param>
    /// <param name="spotId">おでかけ先ID</param>
    /// <returns></returns>
    public static int GetEventSpotID(int eventId, int spotId)
    {
        // For example, event 12 and spot 5 give 1205; GetEventIdFrom(1205) is 12 and
        // GetSpotIdFrom(1205) is 5. The round trip holds only for spot ids 0 to 99.
        return eventId * EventIdShift + spotId;
    }

    public static int GetEventIdFrom(int eventSpotId)
    {
        return eventSpotId / EventIdShift;
    }

    public static int GetSpotIdFrom(int eventSpotId)
    {
        return eventSpotId % EventIdShift;
    }

    // スポットの保存・読み込み --------------------------------------------------

    /// <summary>
    /// 選択したスポットのIDを保存します
    /// </summary>
    /// <param name="spotId">おでかけ先のID</param>
    public static void SaveSelectedSpot(int eventId, int spotId)
    {
        int eventSpotId = GetEventSpotID(eventId, spotId);
        AppSaveDataManager.SetInt(KeySelctedOutingSpot, eventSpotId);
        AppSaveDataManager.Save();
    }

    /// <summary>
    /// 選択したスポットのIDを読み込みます
    /// </summary>
    /// <returns></returns>
    public static int LoadSelectedSpot()
    {
        // With nothing saved this returns 0, which unpacks to event 0 and spot 0.
        return AppSaveDataManager.GetInt(KeySelctedOutingSpot, DefaultEventSpotID);
    }



    // イベントの保存・読み込み --------------------------------------------------
    /// <summary>
    /// アクセスしたイベントのイベントIDを保存します
    /// </summary>
    public static void SaveAccessedEvent(int eventId)
    {
        AppSaveDataManager.SetInt(KeyAccessedOutingEvent, eventId);
        AppSaveDataManager.Save();
    }

    /// <summary>
    /// 最終アクセスイベントのイベントIDを読み込みます
    /// </summary>
    /// <returns></returns>
    public static int LoadAccessedEvent()
    {
        // With nothing saved this returns 0.
        return AppSaveDataManager.GetInt(KeyAccessedOutingEvent, DefaultEventID);
    }
}
