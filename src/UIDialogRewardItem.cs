using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core;

public class UIDialogRewardItem : MonoBehaviour {
	/// <summary>
	/// 文字設定
	/// </summary>
	[Header("ラベル")]
	public UILabel label = null;

	/// <summary>
	/// 設定するアイテム名前
	/// </summary>
	[Header("アイテムのラベル")]
	public UILabel labelItem = null;

	/// <summary>
	/// 設定するテクスチャー
	/// </summary>
	[Header("アイテムのテクスチャー")]
	public UITexture textureItem = null;

	/// <summary>
	/// コントローラー01
	/// </summary>
	[SerializeField]
	private GameObject m_ctrl01 = null;

	/// <summary>
	/// コントローラー02
	/// </summary>
	[SerializeField]
	private GameObject m_ctrl02 = null;

	/// <summary>
	/// 設定するアイテム名前01
	/// </summary>
	[SerializeField]
	private UILabel m_labelItem01 = null;

	/// <summary>
	/// 設定するアイテム名前02
	/// </summary>
	[SerializeField]
	private UILabel m_labelItem02 = null;

	/// <summary>
	/// 設定するテクスチャー01
	/// </summary>
	[SerializeField]
	private UITexture m_texture01 = null;

	/// <summary>
	/// 設定するテクスチャー02
	/// </summary>
	[SerializeField]
	private UITexture m_texture02 = null;

	/// <summary>
	/// タグ名
	/// </summary>
	private string m_tagName = null;

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="item"> 報酬データ</param>
	/// <param name="uiText">報酬文</param>
	/// <param name="tagName">タグ名</param>
	public void Init(ItemEventInfoObject item, string uiText, string tagName) {
		// Single-reward layout: shows m_ctrl01 and hides the two-reward controller.
		m_tagName = tagName;
		m_ctrl01.gameObject.SetActive (true);
		m_ctrl02.gameObject.SetActive (false);
		label.text = uiText;
		setTexture (textureItem, item);
		setItemLabel (labelItem, item);
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="item01"> 報酬データ01</param>
	/// <param name="item02">報酬データ02</param>
	/// <param name="uiText">報酬文</param>
	/// <param name="tagName">タグ名</param>
	public void Init(ItemEventInfoObject item01, ItemEventInfoObject item02, string uiText, string tagName) {
		// Two-reward layout: shows m_ctrl02 and fills both slots.
		m_tagName = tagName;
		m_ctrl01.gameObject.SetActive (false);
		m_ctrl02.gameObject.SetActive (true);
		label.text = uiText;
		setTexture (m_texture01, item01);
		setTexture (m_texture02, item02);
		setItemLabel (m_labelItem01, item01);
		setItemLabel (m_labelItem02, item02);
	}

	/// <summary>
	/// テクスチュア設定
	/// </summary>
	/// <param name="texture">テクスチュア</param>
	/// <param name="item">報酬データ</param>
	private void setTexture(UITexture texture, ItemEventInfoObject item) {
		string iconPath = SysPath.GetIcon(item.type, item.option_id);
		texture.mainTexture = AppResourceManager.Load<Texture>(iconPath,m_tagName);
	}

	/// <summary>
	/// アイテム名と個数の文字を設定
	/// </summary>
	/// <param name="label">ラベル</param>
	/// <param name="item">報酬データ</param>
	private void setItemLabel(UILabel label, ItemEventInfoObject item) {
		string uiName = SysString.GetRewardItem (item.type, item.option_id, titleNameType : SysString.TitleNameType.TwoLine);
		string uiUnit = SysString.GetRewardUnit (item.type, item.option_id);
		// Shows the name, number and unit in a row, with a dark gray NGUI colour tag in front.
		label.text = string.Format( "[323232FF]{0}{1}{2}", uiName, item.num, uiUnit );
	}
}
