/*
 * Shows the favorite character panel: card texture, name and line in a balloon, an optional title,
 * and a voice line. SetUp fills these from the data's Favorite entry and creates a VoiceData,
 * which adds its cue sheet to the shared cue sheet manager. PlayVoice and character taps play that
 * voice, and Remove stops it and drops the sheet. The title animates only while the vote section
 * is not End.
 */
using PrideRia;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventVoteChrSelectMainFavorite : EventVoteChrSelectMainBase {
	[SerializeField]
	private UITexture m_texture;

	[SerializeField]
	private GameObject m_charactor;

	[SerializeField]
	private Title m_title;

    [Serializable] private class Title : AnimatorObject {
        [SerializeField]
        public UILabel label;
    }

	[SerializeField]
	private BalloonText m_balloon;

    [Serializable] private class BalloonText : AnimatorObject {
        [SerializeField]
        public UILabel name;
        [SerializeField]
        public UILabel text;
		[SerializeField]
		public WidgetColorContainer plateColor;
		/// <summary>
		/// Index 1 is used for members and 0 for everyone else; setUp picks between them.
		/// </summary>
		public void ColorMember() { plateColor.ApplyColorIndex = 1; }
		public void ColorOther() { plateColor.ApplyColorIndex = 0; }
    }

	//共通
	private EventVoteChrSelectData m_data;
	private VoiceData m_voice;

	public override void SetUp(EventVoteChrSelectData data_) {
		m_data = data_;
        setUp();
	}

	/// <summary>
	/// finish_ is tied only to the base animation; the title and balloon animations run without
	/// callbacks.
	/// </summary>
	public override void In(Action finish_ = null) {
        if (isTitle()) { m_title.In(); }
        m_balloon.In();
        base.In(finish_);
    }

	public void PlayVoice() {
		playVoice();
	}

	public override void Out(Action finish_ = null) {
        if (isTitle()) { m_title.Out(); }
        m_balloon.Out();
        base.Out(finish_);
    }

    public void Remove() {
		if(m_voice != null) {
            m_voice.Stop();
			m_voice.Remove();
		}
    }

	private void setUp() {
		var data_ = m_data.Favorite;
		Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject cardData = SysMaster.GetCharaObject(data_.charaId);

		// At End the title is switched off here, and In and Out skip it as well.
		if (!isTitle()) { m_title.Off(); }
		m_balloon.name.text = SysString.GetD_FirstName(cardData.chara_first_name_id);
		m_balloon.text.text = data_.text;
		// IsMember picks the balloon colour and, through charaTapEvent, whether the character can
		// be tapped.
		if(m_data.IsMember) { m_balloon.ColorMember(); }
		else { m_balloon.ColorOther(); }
		m_texture.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCard20(data_.cardId), m_data.TagName);

        //タップイベント登録
        charaTapEvent(m_data.IsMember);
        m_voice = new VoiceData(data_.voiceType, data_.voiceCueSheet, data_.voiceCueName);
    }

	private bool isTitle() {
		if (m_data.Section != Sys.VoteSection.End) { return true; }
		return false;
	}

	/// <summary>
	/// Non-members get the collider disabled and no click handler, so tapping the character plays
	/// nothing.
	/// </summary>
	private void charaTapEvent(bool isMember_)	{
		if (isMember_)		{
			m_charactor.GetComponent<BoxCollider>().enabled = true;
			UIEventListener.Get(m_charactor).onClick = this.charaClick;
		}		else		{
			m_charactor.GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void charaClick(GameObject obj_)	{
		playVoice();
	}

	/// <summary>
	/// Returns quietly when SetUp has not run; the same cue is stopped before it is played again.
	/// </summary>
	private void playVoice() {
		if(m_voice == null) { return; }
        m_voice.Stop();
		m_voice.Play();
    }

    #region Voice
    public class VoiceData {
		private string m_type;
		private string m_cueSheet;
		private string m_cueName;

		public VoiceData(string type_, string cueSheet_, string cueName_) {
			m_type = type_;
			m_cueSheet = cueSheet_;
			m_cueName = cueName_;
			regist();
		}

        /// <summary>
        /// The load path is the type, a slash, then the sheet name, while the sheet name alone is
        /// the key that Remove and getCueSheet use.
        /// </summary>
        private void regist() {
			MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(m_cueSheet, false, m_type + "/" + m_cueSheet);
        }

		public void Remove() {
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_cueSheet);
		}

		public void Play() {
			play(m_cueSheet, m_cueName);
		}

        public void Stop() {
            stop(m_cueSheet, m_cueName);
        }

        /// <summary>
        /// Plays with priority 0 and no fades, and does nothing if the sheet is not registered.
        /// </summary>
        private void play(string cueSheet_, string cueName_, int priority_ = 0, float fadeInTime = 0, float fadeOutTime = 0) {
            var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
            if(cueSheet == null) { return; }
            cueSheet.setFadeInTime(fadeInTime);
            cueSheet.setFadeOutTime(fadeOutTime);
            cueSheet.playVoice(cueName_, priority_);
        }

        private void stop(string cueSheet_, string cueName_) {
            var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
            if(cueSheet == null) { return; }
            cueSheet.stop(cueName_, true);
        }
    }
    #endregion Voice
}
