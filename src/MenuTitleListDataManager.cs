/*
 * Keeps the per-type title lists, keyed by the integer value of the title type; Create builds them
 * on demand and callers query them by count, list or id. ReCreate refreshes every stored item's
 * state in place. DownloadSearch queues image downloads for the opened titles of one type and
 * drives the nested DownloadManager coroutine. That coroutine polls the queue until every request
 * is done or one fails, then runs the finish callback.
 */
using Comm.Api;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>メニュー称号リスト情報まとめクラス.</summary>
public class MenuTitleListDataManager : MonoSingleton<MenuTitleListDataManager>
{
	private Dictionary<int, List<MenuTitleListData>> m_searchs;
	public Dictionary<int, List<MenuTitleListData>> Searchs { get { return m_searchs; } }

	private DownloadManager m_download;

	protected override void onAwake()
	{
		m_download = new DownloadManager();
		m_searchs = new Dictionary<int, List<MenuTitleListData>>();
	}

	public int Count(Sys.TitleType type_)
	{
		List<MenuTitleListData> list;
		if (m_searchs.TryGetValue((int)type_, out list))
		{
			return list.Count;
		}

		return 0;
	}

	public List<MenuTitleListData> GetList(Sys.TitleType type_)
	{
		List<MenuTitleListData> list;
		if(m_searchs.TryGetValue((int)type_,out list))
		{
			return list;
		}

		// Null when Create has not run for this type; Count returns 0 in the same case.
		return null;
	}

	public MenuTitleListData GetData(Sys.TitleType type_,int titleId_)
	{
		var list = GetList(type_);
		if(list == null)
		{
			return null;
		}

		// Linear search that returns the first matching id or null.
		for(int i = 0,size = list.Count; i < size; i++)
		{
			var data = list[i];
			if(titleId_ == data.titleId)
			{
				return data;
			}
		}

		return null;
	}

	public void ReCreate()
	{
		var array = Enum.GetValues(typeof(Sys.TitleType));
		for (int i = 0, size = array.Length; i < size; i++)
		{
			var type = (Sys.TitleType)array.GetValue(i);
			List<MenuTitleListData> list;
			if (m_searchs.TryGetValue((int)type, out list))
			{
				for(int o = 0,max = list.Count; o < max; o++)
				{
					list[o].ReCreate();
				}
			}
		}
	}

	public void Create(Sys.TitleType type_)
	{
		List<MenuTitleListData> list;

		var key = (int)type_;
		if (!m_searchs.TryGetValue(key, out list))
		{
			m_searchs.Add(key, null);
		}

		// Any earlier list for the type is replaced, so the old entries' states and cached
		// textures are dropped.
		list = MenuTitleListData.Create(type_);
		m_searchs[key] = list;
	}

	public IEnumerator DownloadSearch(Sys.TitleType type_, System.Action finish_)
	{
		List<MenuTitleListData> list;
		// Returns without calling finish_ when the type has no list yet.
		if (!m_searchs.TryGetValue((int)type_, out list))
		{
			yield break;
		}

		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			var data = list[i];
			// Titles that are not open are not queued.
			if (data.state.open)
			{
				m_download.Add(data.Download());
			}
		}

		// The finish wrapper also clears the queue and error flag, so the shared manager can be
		// reused.
		var load = m_download.Start(() => {
			finish_();
			m_download.Clear();
		});
		while (load.MoveNext())
		{
			yield return load.Current;
		}
	}

	public class DownloadManager
	{
		private List<AppResourceManager.Request> m_requestList;
		private bool isError;
		public bool IsError { get { return isError; } }

		public DownloadManager()
		{
			m_requestList = new List<AppResourceManager.Request>();
			isError = false;
		}

		public void Add(AppResourceManager.Request request_)
		{
			m_requestList.Add(request_);
		}

		public void Add(AppResourceManager.Request[] requests_)
		{
			if(requests_ == null)
			{
				return;
			}

			if(requests_.Length < 1)
			{
				return;
			}

			m_requestList.AddRange(requests_);
		}

		public void Clear()
		{
			isError = false;
			m_requestList.Clear();
		}

		public IEnumerator Start(System.Action finish_)
		{
			// Number of polling passes between frame yields.
			const int rest = 20;
			int cnt = 0;
			while (true)
			{
				int reqLen = m_requestList.Count;
				// Each pass removes at most one entry, the first null or finished request, and
				// skips unfinished ones; with three finished requests, three passes empty the
				// queue without yielding.
				for (int i = 0; i < reqLen; i++)
				{
					var request = m_requestList[i];
					if (request != null)
					{
						if (!request.IsDone)
						{
							continue;
						}

						// Stops at the first failed request, setting IsError and then
						// calling finish.
						if (request.IsError)
						{
							isError = true;
							if (finish_ != null)
							{
								finish_();
							}
							yield break;
						}
					}
					m_requestList.Remove(request);
					request = null;
					break;
				}

				if (m_requestList.Count < 1)
				{
					break;
				}

				// After every 20 passes the coroutine yields one frame, so unfinished requests are
				// polled 20 times per frame.
				if (++cnt == rest)
				{
					cnt = 0;
					yield return null;
				}
			}

			// On success finish_ runs here once; on failure it already ran in the error branch.
			if (finish_ != null)
			{
				finish_();
			}
			yield return null;
		}
	}
}
