/// <summary>
/// スカウトリスト表示
/// </summary>
class ScoutList
{
    /// <summary>スカウトID</summary>
    public int scoutId;
    /// <summary>並び順番号</summary>
    public int sortNo;
    /// <summary> タイプ（ガチャ、リバイバル、ビッグドロップ）</summary>
    public int scoutType;
}
