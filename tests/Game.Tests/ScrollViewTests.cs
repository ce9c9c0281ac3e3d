using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The camera scroll list as CommonCamScrollView runs it: rows made from the item prefab for a list
// of data, each row told the value at its place, recycled as the view moves, and a filter
// (a shorter list) leaving fewer rows.
public class ScrollViewTests
{
	const string PathItem = "Prefab/UI/Test/Test_Item.prefab";

	class TestItem : CommonCamScrollViewItem
	{
		public int Value = -1;
		public override void InsideCallBack(int index) { Value = index; }
		public override void OutsideCallBack(int index) { Value = -1; }
	}

	[Fact]
	public void ListRowsShowTheirEntriesAndFollowTheFilter()
	{
		try
		{
			GameObject item = new GameObject("Test_Item");
			item.AddComponent<UIWidget>().height = 100;
			item.AddComponent<TestItem>();
			EngineLoop.RegisterAsset(PathItem, item);

			// The screen's scroll view: a camera seeing 300 units of the list, the rows' parent,
			// the empty-list label.
			GameObject screen = new GameObject("ScrollView");
			GameObject link = new GameObject("Link_Item");
			link.transform.parent = screen.transform;
			GameObject cam = new GameObject("Camera");
			cam.transform.parent = screen.transform;
			cam.AddComponent<Camera>().orthographicSize = 150f;
			UIScrollViewCamera camera = cam.AddComponent<UIScrollViewCamera>();
			typeof(UIScrollViewCameraBase).GetField("m_linkItem", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(camera, link);
			GameObject blank = new GameObject("BlankText");
			blank.transform.parent = screen.transform;
			blank.AddComponent<UILabel>();
			blank.AddComponent<CommonLabelObject>();
			CommonCamScrollView view = screen.AddComponent<CommonCamScrollView>();
			typeof(CommonCamScrollView).GetMethod("Reset", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);

			List<int> list = Enumerable.Range(10, 10).ToList();
			view.OnStart(PathItem, list, "Test");
			EngineLoop.RunFrame();
			Assert.Equal(new[] { 10, 11, 12 }, shown(link));
			Assert.False(view.IsBlank);

			// From entry 6 on, the same rows show the entries there.
			view.OnSetPos(6);
			view.OnFilter();
			EngineLoop.RunFrame();
			Assert.Equal(new[] { 16, 17, 18 }, shown(link));
			Assert.Equal(3, link.transform.childCount);

			view.OnStart(PathItem, new List<int> { 30, 31 }, "Test");
			EngineLoop.RunFrame();
			Assert.Equal(new[] { 30, 31 }, shown(link));

			view.OnStart(PathItem, new List<int>(), "Test");
			EngineLoop.RunFrame();
			Assert.Empty(shown(link));
			Assert.True(view.IsBlank);
		}
		finally
		{
			EngineLoop.Reset();
		}
	}

	static int[] shown(GameObject link)
	{
		return Enumerable.Range(0, link.transform.childCount).Select(i => link.transform.GetChild(i).gameObject)
			.Where(go => go.activeSelf).Select(go => go.GetComponent<TestItem>().Value).OrderBy(v => v).ToArray();
	}
}
