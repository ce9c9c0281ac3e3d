using System.Collections.Generic;

/// <summary>
/// Type and CueSheet together form the cue sheet path "Type/CueSheet"; an empty CueSheet marks an
/// entry with no voice.
/// </summary>
[System.SerializableAttribute]
public class VoiceData
{
    /// <summary>
	/// タイプ.
	/// </summary>
    public string Type;

    /// <summary>
    /// キューシート.
    /// </summary>
    public string CueSheet;

    /// <summary>
    /// キュー名.
    /// </summary>
    public int CueName;

    /// <summary>
    /// セリフ.
    /// </summary>
    public string Serif;
}

/// <summary>
/// Serialized character entry holding the portrait card id and its voice lines, played in list
/// order.
/// </summary>
[System.SerializableAttribute]
public class EventPagePetitCharaData
{
    /// <summary>
    /// キャラクター名.
    /// </summary>
    public string chrName;

    /// <summary>
	/// 会話データ.
	/// </summary>
	public List<VoiceData> voiceDataList;

	/// <summary>
    /// カードID.
    /// </summary>
    public int cardId;
}



/// <summary>
/// One sheet per event id, holding the characters for that event.
/// </summary>
[System.SerializableAttribute]
public class EventPagePetitEventSheet
{
    /// <summary>
    /// プチイベントID.
    /// </summary>
    public int eventId;

    /// <summary>
    /// キャラ情報のデータ.
    /// </summary>
    public List<EventPagePetitCharaData> eventPagePetitCharaDataList;
}
