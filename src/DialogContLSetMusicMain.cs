/*
 * Edits the three favorite slots in MenuJukeboxDataManager.FavoriteList. The left, middle and
 * right jackets map to indexes 0, 1 and 2, and the reset button empties all three. Picking a
 * jacket stops the current preview and opens the music list dialog. When the dialog returns a
 * chosen id, it is stored in the matching slot and only that jacket is redrawn. Nothing in this
 * class writes save data.
 */
using System;
using UnityEngine;

public class DialogContLSetMusicMain : MonoBehaviour
{	
	/** ジャケット：左 */
	[SerializeField]
	ButtonJacket m_imgJacket01;

	/** ジャケット：中 */
	[SerializeField]
	ButtonJacket m_imgJacket02;

	/** ジャケット：右 */
	[SerializeField]
	ButtonJacket m_imgJacket03;

	/** 解除ボタン  */
	[SerializeField]
	Button m_btnReset;

	/// <summary>
	/// Call this once. Each SetDelegate adds its handler with +=, so a second call would run every
	/// action twice per click.
	/// </summary>
	public void OnAwake()
	{
		//解除ボタン: Event Set
		m_btnReset.SetDelegate(() =>
		{
			//オブジェクトをリセットします.
			MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList = new int[] { 0, 0, 0 };

			//ジャケットの表示設定
			SetJacket();
		});

		//ジャケット：左：Event Set
		m_imgJacket01.SetDelegate(() =>
		{
			MonoSingleton<MenuJukeboxSoundManager>.Instance.NormalStop();
			// FavoriteList is read through the singleton when the dialog returns an id. The write
			// therefore lands in whichever array is current, including the new one the reset
			// button installs.
			Action<int> action = (int selectedId) =>
			{
				MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList[0] = selectedId;
				m_imgJacket01.SetTexture(AppSceneMenuJukebox.GetJacketTextue(selectedId));
			};

			MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicListScroll(action);

		});

		//ジャケット：中：Event Set
		m_imgJacket02.SetDelegate(() =>
		{
			MonoSingleton<MenuJukeboxSoundManager>.Instance.NormalStop();
			Action<int> action = (int selectedId) =>
			{
				MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList[1] = selectedId;
				m_imgJacket02.SetTexture(AppSceneMenuJukebox.GetJacketTextue(selectedId));
			};

			MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicListScroll(action);

		});

		//ジャケット：右：Event Set
		m_imgJacket03.SetDelegate(() =>
		{
			MonoSingleton<MenuJukeboxSoundManager>.Instance.NormalStop();
			Action<int> action = (int selectedId) =>
			{
				MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList[2] = selectedId;
				m_imgJacket03.SetTexture(AppSceneMenuJukebox.GetJacketTextue(selectedId));
			};
			
			MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicListScroll(action);
		});
	}

	/// <summary>
	/// Slots holding 0, as after a reset, show the base jacket because GetJacketTextue falls back
	/// for ids that are not above 0.
	/// </summary>
	public void SetJacket()
	{
		m_imgJacket01.SetTexture(AppSceneMenuJukebox.GetJacketTextue(MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList[0]));
		m_imgJacket02.SetTexture(AppSceneMenuJukebox.GetJacketTextue(MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList[1]));
		m_imgJacket03.SetTexture(AppSceneMenuJukebox.GetJacketTextue(MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList[2]));
	}

	#region ボタン情報クラス

	/**
	 * ボタン.
	 */
	[Serializable]
	public class Button
	{
		/** コライダー情報 */
		[SerializeField]
		BoxCollider m_collider;

		public void SetDelegate(Action action)
		{
			// The += adds this handler to any already on the collider's object. The null check
			// makes SetDelegate(null) register a handler that does nothing.
			AppClickSoundEventClick.Get(m_collider.gameObject).onClick += (GameObject go) =>
			{
				if (action != null)
				{
					action();
				}
			};
		}

	}

	/**
	 * ボタン：ジャケットテクスチャ.
	 */
	[Serializable]
	public class ButtonJacket : DialogContLSetMusicMain.Button
	{
		/** ジャケットテクスチャ情報 */
		[SerializeField]
		private UITexture m_texture;

		public void SetTexture(Texture texture)
		{
			m_texture.mainTexture = texture;
		}
	}

	#endregion
}
