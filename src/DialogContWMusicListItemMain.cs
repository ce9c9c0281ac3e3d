/*
 * Sets up one jacket cell in the music list dialog. OnAwake shows the jacket, hides the selection
 * frame and binds the click callback. If the music is one of the three favorites, it shows the set
 * tape and the slot number and tints the jacket. It then registers the cell with
 * MenuJukeboxSoundManager under the music id.
 */
using UnityEngine;
using System;

public class DialogContWMusicListItemMain : MonoBehaviour {

	/** 「セット中」テープのゲームオブジェクト、ON/OFFと中身の制御 */
	[SerializeField]
	CtrlGameObject m_set;

	/** 「順番番号」テープのゲームオブジェクト、ON/OFFと中身の制御 */
	[SerializeField]
	CtrlGameObject m_mark;

	/** 選択枠のゲームオブジェクト */
	[SerializeField]
	UnityEngine.GameObject m_selectFrame;

	/** ジャケットテクスチャ情報 */
	[SerializeField]
	Button m_imgJacket;

	public void OnAwake(int musicId_, System.Action<int, DialogContWMusicListItemMain> onJacketClick)
	{
		m_imgJacket.SetTexture(AppSceneMenuJukebox.GetJacketTextue(musicId_));
		SetSelectFrame(false);
		m_imgJacket.SetDelegate(musicId_, this, onJacketClick);
		
		// IndexOf returns the first matching slot. For example, with FavoriteList {5, 9, 0} and
		// music 9, setIndex is 1, the mark shows 2 and color index 1 applies. With no match, the
		// result is -1, so color 0 is used and both tapes are hidden.
		int setIndex = Array.IndexOf(MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList, musicId_);
		if( setIndex >= 0 )	{
			// 設定中
			m_imgJacket.SetColorContainer( 1 );
			m_set.SetActive( true );
			m_mark.SetActive( true );
			m_mark.SetLabel( (setIndex+1).ToString() );
		} else {
			// 設定していない
			m_imgJacket.SetColorContainer( 0 );
			m_set.SetActive( false );
			m_mark.SetActive( false );
		}

		//音楽IDとこのアイテムとを関連付ける
		MonoSingleton<MenuJukeboxSoundManager>.Instance.SetSelectFrame(musicId_, this);
	}

	/// <summary>
	/// 選択枠の表示非表示を切り替えます
	/// </summary>
	/// <param name="enable"></param>
	public void SetSelectFrame(bool enable)
	{
		m_selectFrame.SetActive(enable);
	}

	/// <summary>
	/// ジャケットの表示色を切り替える
	/// </summary>
	/// <param name="colorIndex"></param>
	public void SetColorContainer(int colorIndex)
	{
		m_imgJacket.SetColorContainer(colorIndex);
	}

	#region ボタン情報クラス

	/**
	 * ゲームオブジェクトの表示を制御
	 */
	[Serializable]
	public class CtrlGameObject
	{
		[SerializeField]
		private UILabel m_label;

		[SerializeField]
		UnityEngine.GameObject m_ctrl;

		public bool ActiveSelf()
		{
			return m_ctrl.activeSelf;
		}

		public void SetActive(bool flag)
		{
			m_ctrl.SetActive(flag);
		}

		public void SetLabel(string no)
		{
			m_label.text = no;
		}
	}

	/**
	 * ボタン.
	 */
	[Serializable]
	public class Button
	{
		/** コライダー情報 */
		[SerializeField]
		UnityEngine.BoxCollider m_collider;

		/** ジャケットテクスチャ情報 */
		[SerializeField]
		private UITexture m_texture;

		[SerializeField]
		PrideRia.WidgetColorContainer m_colorContainer;
		
		public void SetTexture(Texture texture)
		{
			m_texture.mainTexture = texture;
		}

		public void SetColorContainer(int colorIndex)
		{
			m_colorContainer.ApplyColorIndex = colorIndex;
		}

		public void SetDelegate(int musicId_, DialogContWMusicListItemMain dialogContWMusicListItemMain_, System.Action<int, DialogContWMusicListItemMain> action)
		{
			// Plain assignment replaces any earlier handler, so binding the same cell again leaves
			// only the newest one. The click sound plays before the action runs, even when the
			// action is null.
			UIEventListener.Get(m_collider.gameObject).onClick = (UnityEngine.GameObject go) =>
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

				if (action != null)
				{
					action(musicId_, dialogContWMusicListItemMain_);
				}
			};
		}
	}


	#endregion
}
