/*
 * Plays one voice at a time through CRI Atom cue sheets. Play stops the current voice, then stores
 * the new id and callback. It registers the voice's cue sheet if needed and keeps the playback
 * handle in m_back. When the cue ends, or Stop runs, stop halts the handle, clears it and calls
 * the finish callback with the id. Remove unregisters every cue sheet this instance added.
 */
using System;
using System.Collections.Generic;


public class MenuVoiceMainListVoice
{
	/// <summary>
	/// -1 matches no voice, so Stop does nothing before the first Play.
	/// </summary>
	private int m_playVoiceId;
	
	private const int PlayVoiceDefault = -1;
	
	private MenuVoiceDataList m_data;
	private Action<int> m_finish;

	// 再生中のキュー削除するため
	private List<string> m_sheetList;
	private Dictionary<int, CriAtomExPlayback?> m_back;

	public MenuVoiceMainListVoice(
		MenuVoiceDataList data_
		)
	{
		m_data = data_;
		
		m_playVoiceId = PlayVoiceDefault;

		m_sheetList = new List<string>();
		m_back = new Dictionary<int, CriAtomExPlayback?>();
	}
	
	public bool Play(
		int voiceId_,
		Action<int> finish_
		)
	{
		// This runs with the previous callback still set, so the old voice's finish (hiding its
		// balloon) fires before the new one replaces it.
		this.Stop();
		
		m_playVoiceId = voiceId_;
		m_finish = finish_;
		
		return this.play();
	}
	
	public void Stop()
	{
		var voice = this.getVoice(m_playVoiceId);
		if (voice == null) return;
		
		if(this.isPlaying(m_playVoiceId))
		{
			this.stop(m_playVoiceId);
		}
	}
	
	public void Remove()
	{
		int count = m_sheetList.Count;
		
		for(int i = 0; i < count; ++i)
		{
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_sheetList[i]);
		}
	}
	
	private bool play()
	{
		int voiceId = m_playVoiceId;
		
		var voice = this.getVoice(voiceId);
		var cueSheet = this.getCueSheet(voice.sound);
		
		// A false return makes the caller skip the balloon and the row update.
		if(cueSheet == null) return false;

		if(!m_back.ContainsKey(voiceId)) m_back.Add(voiceId, null);

		// The end callback captures this voice's id, so a later Play does not change which entry
		// it stops.
		m_back[voiceId] = cueSheet.playVoiceFlux(voice.mVoice.queue_name.ToString(), 1f, () =>
		{
			this.stop(voiceId);
		});
		
		return true;
	}

	private AppCueSheet getCueSheet(SysSound.CueSheetInfo sound_)
	{
		this.addCueSheet(sound_);

		return MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(sound_.cueSheetName);
	}

	private void addCueSheet(SysSound.CueSheetInfo sound_)
	{
		// Each sheet name is recorded at most once, and only if registration returned a sheet, so
		// Remove touches only sheets this instance added.
		if(m_sheetList.Contains(sound_.cueSheetName)) return;

		var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(sound_.cueSheetName, false, sound_.cueSheetPath);
		if(cueSheet == null) return;
		
		m_sheetList.Add(sound_.cueSheetName);
	}
	
	private void stop(
		int voiceId_
		)
	{
		var back = this.getPlayBack(voiceId_);
		// A null handle means never played or already stopped. This makes a second stop, such as
		// the end callback after a manual Stop, return early without calling finish twice.
		if(back == null) return;

		back.Value.Stop(true);

		// Clearing the handle marks the voice as not playing for isPlaying.
		m_back[voiceId_] = null;
		if (m_finish != null) m_finish(voiceId_);
	}

	private bool isPlaying(int voiceId_)
	{
		return (this.getPlayBack(voiceId_) != null);
	}
	
	private MenuVoiceDataList.ItemData getVoice(
		int voiceId_
		)
	{

		MenuVoiceDataList.ItemData back = null;
		
		// Returns null when the id is not in VoiceList.
		if (!m_data.VoiceList.TryGetValue(m_playVoiceId, out back)) return null;

		return back;
	}

	private CriAtomExPlayback? getPlayBack(
		int voiceId_
		)
	{
		CriAtomExPlayback? back = null;
		
		if (!m_back.TryGetValue(voiceId_, out back)) return null;
		
		return back;
	}
}
