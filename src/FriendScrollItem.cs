/*
 * Drives one row of a friend list. ProflieObject fills the profile card from a FriendData, and
 * InterfaceObject owns the row's buttons, new badge, point display and hide flag. Setup stores the
 * data, passes it to both parts and then activates the row. Clicks reach the owning screen through
 * four DataDelegates stored by SetItemDelegate; the OnItem handlers call them with the stored data
 * and this row, so SetItemDelegate and Setup must both run before any click.
 */
using System;
using PrideRia;
using UnityEngine;

public class FriendScrollItem : MonoBehaviour
{
	[System.Serializable]
	public class ProflieObject : AppSceneFriend.CardInfo
	{
		[SerializeField]
		private GameObject m_self;

		[SerializeField]
		private UITexture m_textureFavorite;

		[SerializeField]
		private UITexture m_textureFavorite2;

		[SerializeField]
		private UILabel m_labelProfile;

		[SerializeField]
		private GameObject m_buttonDetail;

		[SerializeField]
		private GameObject m_LinkIcon;

		public GameObject LinkIcon { get { return m_LinkIcon; } }

		public void Init(UIEventListener.VoidDelegate selfDel, UIEventListener.VoidDelegate detailDel)
		{
			// Base card setup runs under the Friend tag. The self click goes straight to the
			// caller, while the detail button first plays a click sound and then calls detailDel
			// only if it is set.
			Init(false, TagName, null);

			UIEventListener.Get(m_self).onClick = selfDel;

			UIEventListener.Get(m_buttonDetail).onClick = delegate (GameObject go)
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				if(detailDel != null)
				{
					detailDel(go);
				}
			};
		}

		public override void Setup(FriendData data)
		{
			base.Setup(data);

			string profile = data.profile;

			// Profiles longer than ProfileWordMax are cut and marked: a 20-character profile keeps
			// its first 15 characters plus "…", and one of 15 or fewer passes unchanged.
			// data.profile must not be null, since Length is read directly.
			if(profile.Length > ProfileWordMax)
			{
				profile = profile.Substring(0, ProfileWordMax) + ProfileWordOver;
			}

			m_labelProfile.text = profile;

			m_textureFavorite.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetTitle(data.titleId), TagName);
			// The second title is optional: a null titleId2 clears the texture, and the Update
			// call below is then skipped.
			m_textureFavorite2.mainTexture = data.titleId2 != null ? AppResourceManager.Load<Texture>(SysPath.GetTitle(data.titleId2.Value), TagName) : null;
			m_textureFavorite.Update();
			if(m_textureFavorite2.mainTexture != null)
			{
				m_textureFavorite2.Update();
			}
		}
	}

	[System.Serializable]
	public class InterfaceObject
	{
		[SerializeField]
		private GameObject m_buttonMain;

		[SerializeField]
		private GameObject m_buttonSub;

		[SerializeField]
		private WidgetColorContainer m_buttonSubColor;

		[SerializeField]
		private GameObject m_new;

		[SerializeField]
		private GameObject m_point;

		[SerializeField]
		private UILabel m_labelPoint;

		[SerializeField]
		private Animator m_animePoint;

		[SerializeField]
		private UIScrollViewItem m_scrollViewItem;

		private AnimatorHelper m_animeHelper;

		public void Init(UIEventListener.VoidDelegate mainDel, UIEventListener.VoidDelegate subDel)
		{
			UIEventListener.Get(m_buttonMain).onClick = delegate (GameObject go)
			{
				if(mainDel != null)
				{
					mainDel(go);
				}
			};

			// The sub button is optional here, but EnableButtonSub reads its BoxCollider with no
			// null check, so rows that call it need one.
			if(m_buttonSub != null)
			{
				UIEventListener.Get(m_buttonSub).onClick = delegate (GameObject go)
				{
					if(subDel != null)
					{
						subDel(go);
					}
				};
			}

			if(m_animePoint != null)
			{
				// The helper exists only when an animator was assigned. SetPoint checks it, so
				// rows without one just skip the animation.
				m_animeHelper = AnimatorHelper.Get(m_animePoint);
			}
		}

		public void Setup(FriendData data)
		{
			EnableNew(data.isNew);
		}

		public void EnableButtonSub(bool ret)
		{
			m_buttonSub.GetComponent<BoxCollider>().enabled = ret;

			// Color index 0 gives the enabled look and 1 the disabled look, matching the collider
			// state set above.
			if(m_buttonSubColor != null)
			{
				if(ret)
				{
					m_buttonSubColor.ApplyColorIndex = 0;
				}
				else
				{
					m_buttonSubColor.ApplyColorIndex = 1;
				}

				m_buttonSubColor.ApplyColor();
			}
		}

		public void EnableNew(bool ret)
		{
			if(m_new != null)
			{
				m_new.SetActive(ret);
			}
		}

		public void SetPoint(bool ret, int point)
		{
			if(m_point != null)
			{
				m_point.SetActive(ret);
			}

			// Showing sets the label and plays InOut. Hiding only stops the animation and leaves
			// the last label text in place.
			if(ret)
			{
				if(m_labelPoint != null)
				{
					m_labelPoint.text = point.ToString();
				}

				if(m_animeHelper != null)
				{
					m_animeHelper.Play("InOut");
				}
			}
			else
			{
				if(m_animeHelper != null)
				{
					m_animeHelper.Stop();
				}
			}
		}

		public bool Hide
		{
			get { return m_scrollViewItem.Hide; }
			set { m_scrollViewItem.Hide = value; }
		}
	}

	private const string TagName = "Friend";

	private const int ProfileWordMax = 15;

	private const string ProfileWordOver = "…";

	[SerializeField]
	private InterfaceObject m_interface;

	[SerializeField]
	private ProflieObject m_proflie;

	private FriendData m_data;

	private AppSceneFriend.DataDelegate m_dataSelfDel;
	private AppSceneFriend.DataDelegate m_dataDetailDel;
	private AppSceneFriend.DataDelegate m_dataMainDel;
	private AppSceneFriend.DataDelegate m_dataSubDel;

	public InterfaceObject Interface { get { return m_interface; } }

	public ProflieObject Profile { get { return m_proflie; } }

    public virtual void EnableButtonSub(bool ret)
    {
        m_interface.EnableButtonSub(ret);
    }

    public virtual void EnableNew(bool ret)
    {
        m_interface.EnableNew(ret);
    }

    public virtual void SetPoint(bool ret, int point)
    {
        m_interface.SetPoint(ret, point);
    }

    public FriendData Data { get { return m_data; } }

	public void SetItemDelegate(AppSceneFriend.DataDelegate selfDel, AppSceneFriend.DataDelegate detailDel, AppSceneFriend.DataDelegate mainDel, AppSceneFriend.DataDelegate subDel)
	{
		// Resolves this object's FriendScrollItem component and stores all four callbacks on it.
		FriendScrollItem item = gameObject.GetComponent<FriendScrollItem>();
		item.m_dataSelfDel = selfDel;
		item.m_dataDetailDel = detailDel;
		item.m_dataMainDel = mainDel;
		item.m_dataSubDel = subDel;
	}

	private static string getPath(AppSceneFriend.ItemType type)
	{
		switch(type)
		{
			case AppSceneFriend.ItemType.Friend: return "Prefab/UI/Friend/Friend_List_Item.prefab";
			case AppSceneFriend.ItemType.Ask: return "Prefab/UI/Friend/Friend_Ask_Item.prefab";
			case AppSceneFriend.ItemType.Wait: return "Prefab/UI/Friend/Friend_Wait_Item.prefab";
			case AppSceneFriend.ItemType.Search: return "Prefab/UI/Friend/Friend_Search_Item.prefab";
		}

		// Any other item type fails the assertion and falls back to an empty path.
		App.Assert(false);
		return string.Empty;
	}

	public void OnItemSelf(GameObject go)
	{
		// There is no null check, so the delegate must have been set through SetItemDelegate.
		m_dataSelfDel(m_data, this);
	}

	public void OnItemDetail(GameObject go)
	{
		m_dataDetailDel(m_data, this);
	}

	public void OnItemMain(GameObject go)
	{
		m_dataMainDel(m_data, this);
	}

	public void OnItemSub(GameObject go)
	{
		m_dataSubDel(m_data, this);
	}

	public void Setup(FriendData data)
	{
		m_data = data;
		m_proflie.Setup(data);
		m_interface.Setup(data);
		
		// The row is activated only once its data and both parts are filled.
		gameObject.SetActive(true);
	}

	public bool Hide
	{
		get { return m_interface.Hide; }
		set { m_interface.Hide = value; }
	}

	public GameObject GetLinkIcon()
	{
		return m_proflie.LinkIcon;
	}
}
