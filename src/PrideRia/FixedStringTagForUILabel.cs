using UnityEngine;

namespace PrideRia
{
/// <summary>
/// 同じGameObjectのUILabelに固定文字列を表示するタグ (無効にすると表示を更新しない)
/// </summary>
public class FixedStringTagForUILabel : MonoBehaviour
{
	public FixedStringAppCategory.ID	Category;
	public int							Id;

	public string Text
	{
		get { return FixedStringManager.Instance.GetString(this.Category, this.Id); }
	}

	private void Update()
	{
		// The category loads asynchronously, so the label is written once it is loaded.
		if (FixedStringManager.Instance.IsLoaded(this.Category))
		{
			this.GetComponent<UILabel>().text = this.Text;
		}
	}
}
} // namespace
