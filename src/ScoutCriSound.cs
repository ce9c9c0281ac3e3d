/// <summary>
/// Looks up a sound id in m_basicDataDic and returns a new FluxPlayData holding that entry's cue
/// fields, or null for an unknown id.
/// </summary>
public class ScoutCriSound : FluxCriSoundBase {
	public override FluxPlayData GetPlayData(int seId_){
		if(m_basicDataDic.ContainsKey(seId_)){
			return new FluxPlayData(){
				cueName = m_basicDataDic[seId_].cueName,
				cueSheet = m_basicDataDic[seId_].cueSheet,
				playType = m_basicDataDic[seId_].playType
			};
		}
		return null;
	}

}
