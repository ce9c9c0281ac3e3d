/// <summary>
/// パフォーマンスの
/// Flux用サウンドマネージャクラス
/// </summary>
public class PerformanceFluxCriSound : FluxCriSoundBase
{
    /// <summary>
    /// Copies cue name, cue sheet and play type from the base class's dictionary entry for this id;
    /// no other values are set.
    /// </summary>
    public override FluxPlayData GetPlayData(int seId_)
    {
        if (m_basicDataDic.ContainsKey (seId_)) {
            return new FluxPlayData {
                cueName = m_basicDataDic [seId_].cueName,
                cueSheet = m_basicDataDic [seId_].cueSheet,
                playType = m_basicDataDic [seId_].playType
            };
        }

        // Ids without an entry yield null.
        return null;
    }
}
