/*
 * Fills a voice-set dialog from one item event entry: it looks up the voice list for the entry's
 * option id, shows a year count taken from the first voice's date and a two-line reward title,
 * then passes every voice id to a scroll view built from an item prefab. Filtering is forwarded to
 * that view, which is ended when the component is disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;



using SerializeField = UnityEngine.SerializeField;






//#############################################################################
/// <summary>
/// ボイスセットダイアログ scroll
/// </summary>
public class Menu_DialogContM_VoiceSet_Scroll : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_label_year")]
	[SerializeField] private CommonLabelObject	m_label_year		= null;
	[FormerlySerializedAs("m_label_title")]
	[SerializeField] private CommonLabelObject	m_label_title		= null;
	[FormerlySerializedAs("m_scrollView")]
	[SerializeField] private CommonCamScrollView	m_scrollView		= null;

//-----------------------------------------------------------------------------
// func
//-----------------------------------------------------------------------------

	/// ハイラーキが変わった時に呼ばれます(エデッタのみ).
	protected override void Reset()
	{
		base.Reset();
		setHierarchy<CommonLabelObject>(out m_label_year, "Label_Type", true);
		setHierarchy<CommonLabelObject>(out m_label_title, "Label_Title", true);
		setHierarchy<CommonCamScrollView>(out m_scrollView);
	}

	private List<int> m_list = new List<int>();

	/// カード情報
	public void Init(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info)
	{
		// Cleared first so a repeated Init does not append ids to the previous list.
		m_list.Clear();

		int resId = (int)info.option_id;
		var voiceList = SysMaster.GetVoiceObjectList(resId);
		// The voice list must hold at least one entry, since the year shown comes from the first
		// voice's op_date.
		var data = voiceList[0];
		var date = SysRequest.StringToDate(data.op_date);
		var year = Sys.GetYearCount(date);
		string year_title = SysString.GetCommon(FixedStringAppStringCmn.ID.Year0);
		// The common string is used as a format pattern, with the year count as its first
		// argument.
		m_label_year.SetLabel(string.Format(year_title, year));
		m_label_title.SetLabel(SysString.GetRewardItem(info.type, info.option_id, AppSceneExchange.CardNameOnly, SysString.TitleNameType.TwoLine));

		var count = voiceList.Count;
		for (int i = 0; i < count; i++)
		{
			m_list.Add(voiceList[i].voice_id);
		}

		m_scrollView.OnStart("Prefab/UI/Menu/DialogContM_VoiceSet_Item.prefab", m_list, "MenuExchange");
	}

	/// フィルタリングして表示リストに再設定
	public void OnFilter(int count)
	{
		m_scrollView.OnFilter(count, true);
	}

	void OnDisable()
	{
		// Ends the scroll view that Init started with OnStart.
		m_scrollView.OnEnd();
	}
}
