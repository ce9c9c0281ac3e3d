/*
 * Binds one title entry to its list cell: it shows the equipped mark, the unreceived-reward badge
 * and the title image, and it forwards taps to the given callback.
 */
using System;
using UnityEngine;

public class MenuTitleListItemMain : MonoBehaviour
{
	[SerializeField]
	private UI m_ui;

	public void SetEvent(MenuTitleListData data_,Action<MenuTitleListData> result_)
	{
		//必要時に出現するもの.
		m_ui.indicator.SetActive(false);

		//装備しているかのアイコン.
		m_ui.setIcon.SetActive(data_.state.main || data_.state.sub);

		// Titles that are not open keep id 0, so they load the image at SysPath.GetTitle(0) and
		// never show the badge.
		int titleId = 0;
		if (data_.state.open)
		{
			titleId = data_.titleId;
			m_ui.pop.SetActive(!data_.state.get);
		}
		else
		{
			m_ui.pop.SetActive(false);
		}

		//テクスチャ読込.
		if (data_.texture == null)
		{
			// Loaded once and cached on the data, so a cell that binds the same entry again reuses
			// it.
			data_.texture = AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetTitle(titleId), "TitleList");
		}

		m_ui.texture.mainTexture = data_.texture;
		m_ui.texture.Update();
		
		//イベント.
		UIEventListener.Get(gameObject).onClick = (go) => {
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			result_(data_);
		};
	}

	/// <summary>UI.</summary>
	[Serializable]
	public class UI
	{
		public GameObject setIcon;
		public GameObject pop;
		public GameObject selectFrame;
		public UITexture texture;
		public GameObject indicator;
	}
}
