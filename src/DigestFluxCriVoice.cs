/*
 * Looks up a voice id in the inherited basic-data dictionary and copies its cue name, sheet and
 * play type into a new FluxPlayData.
 */
using UnityEngine;

public class DigestFluxCriVoice : FluxCriSoundBase 
{
	public override  FluxPlayData GetPlayData( int seId_ )
	{
		if (m_basicDataDic.ContainsKey (seId_)) {
			return new FluxPlayData () {
				cueName = m_basicDataDic [seId_].cueName,
				cueSheet = m_basicDataDic [seId_].cueSheet,
				playType = m_basicDataDic [seId_].playType,
			};
		}
		// Ids with no entry return null.
		return null;
	}
}
