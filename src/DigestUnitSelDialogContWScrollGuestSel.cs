/*
 * Drives a guest-selection scroll dialog made of an update button and a UIScrollViewCamera whose
 * row count comes from the guest list in DigestUnitSelDataManager. ScrollViewCameraOnStart builds
 * one item prefab with a card icon under m_linkItem and passes it to the camera, along with the
 * list count and the caller's inside/outside callbacks. ScrollViewCameraOnFilter sends the current
 * count to the camera again. A click on the button passes setButton back to the caller, so the
 * caller decides when the button is usable.
 */
using System;
using UnityEngine;

public class DigestUnitSelDialogContWScrollGuestSel : MonoBehaviour
{
	[SerializeField]
	private	Button				m_btnUpdate;
	[SerializeField]
	private	GameObject			m_linkItem;
	[SerializeField]
	private	GameObject			m_blankText;
	[SerializeField]
	private	UIScrollViewCamera	m_scrollViewCamera;

	//! 初期化
	public void OnAwake(System.Action<System.Action<bool>> buttonClickAction)
	{
		// Each click hands the caller setButton. Calling it with false greys the button and turns
		// its collider off.
		m_btnUpdate.SetDelegate((() => { buttonClickAction(setButton); }));
	}

	//! ScrollViewCameraのインライン化
	public void ScrollViewCameraOnStart(System.Action<int, GameObject> insideCallBack, System.Action<int, GameObject> outsideCallBack)
	{
		GameObject prefabObject = AppUIManager.CreateInstance("Prefab/UI/Dialog/DialogContW_Item_GuestSel.prefab", m_linkItem, "Digest");
		UIDialogGuestItem prefabItem = prefabObject.GetComponent<UIDialogGuestItem>();

		GameObject iconObject = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", prefabItem.linkIcon, "Digest");
		UICardIcon icon = iconObject.GetComponentInChildren<UICardIcon>();
		string path = SysPath.GetCardIcon(0);
		icon.SetTexture(AppResourceManager.Load<Texture>(path, "Digest"));

		m_scrollViewCamera.OnStart(prefabObject, MonoSingleton<DigestUnitSelDataManager>.Instance.GuestInfoList.Count, "Digest", insideCallBack, outsideCallBack);
	}

	//! ScrollViewCameraのインライン化
	public void ScrollViewCameraOnFilter()
	{
		m_scrollViewCamera.OnFilter(MonoSingleton<DigestUnitSelDataManager>.Instance.GuestInfoList.Count, false);
	}

	//! ボタンを設定する
	private void setButton(bool enable)
	{
		// true maps to color index 0 with the collider on, and false maps to index 1 with the
		// collider off, so a disabled button ignores clicks.
		bool col = true;
		int idx = 0;
		if(!enable)
		{
			col = false;
			idx = 1;
		}

		m_btnUpdate.SetColor(idx);
		m_btnUpdate.SetCollider(col);
	}

	[Serializable]
	public class Button
	{
		[SerializeField]
		public BoxCollider m_collider;
		[SerializeField]
		public PrideRia.UILabelColorContainerMaster m_labelColor;
		[SerializeField]
		public PrideRia.WidgetColorContainerMaster m_widgetColor;

		//! ボタンのデリゲートをColへ設定する
		public void SetDelegate(Action action)
		{
			// Each call adds another handler to onClick, so calling SetDelegate twice runs the
			// action twice. A null action is skipped at click time.
			AppClickSoundEventClick.Get(m_collider.gameObject).onClick += (GameObject go) => {
				if(action != null)
				{
					action();
				}
			};
		}
		public void SetActive(bool enable)
		{
			m_collider.gameObject.SetActive(enable);
		}
		public void SetCollider(bool enable)
		{
			m_collider.enabled = enable;
		}
		public void SetColor(int index)
		{
			// The label and widget containers share one index, so the text and graphic colors stay
			// matched.
			m_labelColor.ApplyColorIndex  = index;
			m_widgetColor.ApplyColorIndex = index;
		}
	}
}
