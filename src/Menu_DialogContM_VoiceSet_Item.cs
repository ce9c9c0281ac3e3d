/*
 * Fills one row of the voice-set dialog from a voice id: the character's first name, the team
 * colours and a shortened line of the voice's text.
 */
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using PrideRia;
using UnityEngine;
using UnityEngine.Serialization;

public class Menu_DialogContM_VoiceSet_Item : CommonCamScrollViewItem {

	private const int VoiceWordMax = 10;
	private const string VoiceWordOver = "…";

	[FormerlySerializedAs( "m_label_name" )]
	[SerializeField] CommonLabelObject m_label_name;
	[FormerlySerializedAs( "m_labelColorContainer" )]
	[SerializeField] UILabelColorContainer m_labelColorContainer;
	[FormerlySerializedAs( "m_widgetColorContainer" )]
	[SerializeField] WidgetColorContainer m_widgetColorContainer;
	[FormerlySerializedAs( "m_label_voice" )]
	[SerializeField] CommonLabelObject m_label_voice;

	protected override void Reset() {
		base.Reset();
		setHierarchy<CommonLabelObject>(out m_label_name, "Label_Name", true);
		setHierarchy<UILabelColorContainer>(out m_labelColorContainer);
		setHierarchy<WidgetColorContainer>(out m_widgetColorContainer);
		setHierarchy<CommonLabelObject>(out m_label_voice, "Label_Voice", true);
	}

	public override void InsideCallBack(int voice_id) {
		MVoiceObject obj = SysMaster.GetVoiceObject(voice_id);					// ボイス用Obj
		MCharaObject obj_ch = SysMaster.GetCharaObject(obj.chara_id);			// キャラObj

		string name = SysString.GetD_FirstName(obj_ch.chara_first_name_id);
		m_label_name.SetLabel(name);
		// Both colour containers use team_type minus 1 as their index.
		m_labelColorContainer.ApplyColorIndex = obj_ch.team_type - 1;
		m_widgetColorContainer.ApplyColorIndex = obj_ch.team_type - 1;

		// Line breaks are removed before the length check. Anything over 10 characters is then cut
		// and the ellipsis appended. Example: a 14-character line shows its first 10 plus the
		// ellipsis, and exactly 10 stays whole.
		string str = obj.serif.Replace("\n", string.Empty);
		if (VoiceWordMax < str.Length) {
			str = str.Substring(0, VoiceWordMax) + VoiceWordOver;
		}

		m_label_voice.SetLabel(str);
	}

	public override void OutsideCallBack( int index ) {
	}
}
