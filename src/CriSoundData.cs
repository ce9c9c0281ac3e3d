/*
 * Holds cue data keyed by id, keeping the first entry for each id and ignoring duplicates, and
 * leaves the lookup of play data to subclasses.
 */
using System.Collections.Generic;


public abstract class FluxCriSoundBase
{
	protected Dictionary<int,FluxSoundScriptableData> m_basicDataDic = new Dictionary<int,FluxSoundScriptableData>();
	
	public void AddCueData(FluxSoundScriptableData cueData_)
	{
		if(m_basicDataDic.ContainsKey(cueData_.id) == false)
		{
			m_basicDataDic.Add(cueData_.id,cueData_);
		}
	}
	
	public abstract FluxPlayData GetPlayData(int seId_);
}

public class FluxPlayData
{
	public string cueSheet;
	public string cueName;
	public string playType;
}
