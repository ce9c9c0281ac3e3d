/*
 * Turns a sound id into playback data by copying the cue name, cue sheet and play type from the
 * base class's basic-data dictionary.
 */
using UnityEngine;

public class DigestFluxCriSound : FluxCriSoundBase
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
		// An unknown id gives null rather than throwing.
		return null;
	}
}
