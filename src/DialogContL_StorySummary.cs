using System.Text;
using UnityEngine;

/// <summary>
/// あらすじダイアログの中身。イベントの幕ごとに、登場キャラとあらすじを幕の順に並べる
/// </summary>
public class DialogContL_StorySummary : MonoBehaviour
{
	[SerializeField] private UILabel m_label = null;
	[SerializeField] private UITable m_table = null;
	[SerializeField] private UIScrollView m_scrollView = null;

	public void Init(int event_id)
	{
		var list = AppScene<AppSceneStory>.Instance.GetAsset.summaryDatas.FindAll(data => data.event_id == event_id);
		list.Sort((x, y) => x.act_num.CompareTo(y.act_num));
		var text = new StringBuilder();
		foreach (var data in list)
		{
			if (text.Length > 0) text.Append("\n\n");
			text.Append(data.chara_text).Append('\n').Append(data.summary_text);
		}
		m_label.text = text.ToString();
	}

	/// <summary>
	/// Lays the text out again and scrolls back to the top, as the length changes with the event.
	/// </summary>
	public void Refresh()
	{
		m_table.Reposition();
		m_scrollView.ResetPosition();
	}
}
