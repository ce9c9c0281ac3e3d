/*
 * Builds and animates a blog dialog from the last entry of the master blog array: the icon comes
 * from its character id and the end date from ed_date, then a title item and alternating text and
 * image items come from the scene's blog data. In and Out set AppUICollider.On before their
 * animation and Off when it ends, and the filter collider is enabled after In finishes and
 * disabled after Out finishes, when the object is also deactivated. Initialize makes the close
 * button run the callback and then Out; each call adds another handler and builds the items again.
 */
using System;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;

public class MypageBlog : MonoBehaviour
{
	[SerializeField]
	private Animator m_dialogAnimation;
	[SerializeField]
	private UITexture m_blogIcon;
	[SerializeField]
	private UILabel m_dialogLimit;
	[SerializeField]
	private BoxCollider m_dialogBtn;
	[SerializeField]
	private UIScrollView m_scrollView;
	[SerializeField]
	private GameObject m_linkItem;
	[SerializeField]
	private BoxCollider m_dialogFilter;

	public void In(Action action_ = null)
	{
		this.gameObject.SetActive(true);
		AppUICollider.On();
		AnimatorHelper.Get(this.m_dialogAnimation).Stop();
		AnimatorHelper.Get(this.m_dialogAnimation).Play(
			"In",
			(GameObject go) =>
			{
				if (action_ != null)
				{
					action_();
				}
		this.m_dialogFilter.enabled = true;
				AppUICollider.Off();
			}
		);
	}

	public void Out(Action action_ = null)
	{
		AppUICollider.On();
		AnimatorHelper.Get(this.m_dialogAnimation).Stop();
		AnimatorHelper.Get(this.m_dialogAnimation).Play(
			"Out",
			(GameObject go) =>
			{
				if (action_ != null)
				{
					action_();
				}
		this.m_dialogFilter.enabled = false;
				AppUICollider.Off();
		this.gameObject.SetActive(false);
		}
		);
	}

	public void Initialize(Action action_)
	{
		AppClickSoundEventClose.Get(this.m_dialogBtn.gameObject).onClick += (go) =>
		{
			if (action_ != null)
			{
				action_();
			}
			this.Out();
		};

		this.blogSetting();
	}

	private void blogSetting()
	{
		if (SysMaster.Instance.m_blog == null)
		{
			return;
		}

		// The newest entry is taken to be the last element; a null or empty array leaves the icon,
		// date and items unset.
		int newNumber = SysMaster.Instance.m_blog.Length;

		if (newNumber <= 0)
		{
			return;
		}

		MBlog.MBlogObject blogChara = SysMaster.Instance.m_blog[newNumber - 1];

		//アイコン
		string iconPath = string.Format("Img/BlogIcon/BlogIcon_{0:000}.png", blogChara.chara_id);
		this.m_blogIcon.mainTexture = AppResourceManager.Load<Texture>(iconPath, eXlsPageDefineMypage.Mypage.ToString());

		//日時
		string limit_date = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 8288);
		// ed_date is parsed with DateTime.Parse under the current culture and shown in the fixed
		// string as month/day hour:minute.
		DateTime date_end = System.DateTime.Parse(blogChara.ed_date);
		this.m_dialogLimit.text = string.Format(limit_date, date_end.ToString("MM/dd HH:mm"));

		MypageBlogDataScriptableObject mypageBlogData = AppScene<AppSceneMypage>.Instance.blogScriptableObject;
		if (mypageBlogData.argDataList != null)
		{
			//リンクアイテム
			GameObject blog_linkItemTitle = AppUIManager.CreateInstance("Prefab/UI/Dialog/Blog_Item_Title.prefab", this.m_linkItem, eXlsPageDefineMypage.Mypage.ToString());
			// Element 0 supplies only the title text, so a non-null list needs at least one
			// element.
			string blog_title = mypageBlogData.argDataList[0].text;
			string blog_name = SysString.GetCharaFullName(blogChara.chara_id);
			blog_linkItemTitle.GetComponent<MypageBlogTitle>().title.text = blog_title;
			blog_linkItemTitle.GetComponent<MypageBlogTitle>().name.text = blog_name;

			int loopCount = mypageBlogData.argDataList.Count;
			// Each later element adds a text item and then an image item from its number. An
			// element with hide true gets its text but no image and ends the loop, so later
			// elements are skipped. For example, with four elements where element 2 is hidden, the
			// result is title, text 1, image 1, text 2.
			for (int i = 1; i < loopCount; i++)
			{
				GameObject blog_linkItemText = AppUIManager.CreateInstance("Prefab/UI/Dialog/Blog_Item_Text.prefab", this.m_linkItem, eXlsPageDefineMypage.Mypage.ToString());
				blog_linkItemText.GetComponent<MypageBlogText>().text.text = mypageBlogData.argDataList[i].text;

				//最後なら
				if (mypageBlogData.argDataList[i].hide == true)
				{
					//ループ終了
					break;
				}

				GameObject blog_linkItemImg = AppUIManager.CreateInstance("Prefab/UI/Dialog/Blog_Item_Img.prefab", this.m_linkItem, eXlsPageDefineMypage.Mypage.ToString());
				blog_linkItemImg.GetComponent<MypageBlogImg>().Initialize(mypageBlogData.argDataList[i].number);
			}
		}

		// Runs after all items are added so the scroll view's position matches the new content.
		this.m_scrollView.ResetPosition();
	}

}
