/*
 * Downloads asset files over HTTP into local storage and tracks each download as an order that
 * callers subscribe to. GetRename builds the remote file name from an asset name. Order keeps the
 * list of subscriber callbacks and the send, freeze, cancel, retry and abort states. Download
 * streams the response to disk in fragments and, after an interrupted attempt, resumes with a
 * range header. Callers add callbacks, call Send, then call Update every frame; on completion or
 * an unrecoverable error, finish completes every pending request and clears the asset's order.
 */
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;

public class AppAssetOrder
{
	public class Info
	{
		public float nowProgress;
		public ulong nowSize;
		public ulong nowSizeMax;
		public float totalProgress;
		public ulong totalSize;
		public ulong totalSizeMax;
		public int totalCount;
		public int finishCount;
		public int uiCount;
	}

	/// <summary>
	/// Keeps the first path segment plus a slash as a prefix and replaces the rest with an MD5 of
	/// its UTF-8 bytes. For "a/b/c" the prefix is "a/" and "b/c" is hashed; for a name with no
	/// slash, the whole name plus a slash becomes the prefix.
	/// </summary>
	public static string GetRename(string name)
	{
		var spr = name.Split('/');
		var len = spr.Length;
		var builder = new System.Text.StringBuilder();
		var pathHead = string.Empty;
		if (len == 0) {
			builder.Append(spr[0]);
		} else {
			pathHead += spr[0] + "/";
			for (var i = 1; i < len; i++) {
				builder.Append(spr[i]);
				if (len - 1 != i) {
					builder.Append("/");
				}
			}
		}

		var temp = builder.ToString();
		var bs = System.Text.Encoding.UTF8.GetBytes(temp);
		var md5 = new MD5CryptoServiceProvider();
		var hash = md5.ComputeHash(bs);
		md5.Clear();

		builder = new System.Text.StringBuilder();
		len = hash.Length;
		// Interleaves hex bytes from both ends of the hash. For a 16-byte hash, positions 0,1,2,3
		// take bytes 15,0,14,1 and the last two take bytes 8 and 7, so every byte appears once in
		// 32 hex characters.
		for (var i = 0; i < len; i++) {
			if (i % 2 == 0) {
				builder.Append(hash[len - 1 - i/2].ToString("x2"));
			} else {
				builder.Append(hash[i/2].ToString("x2"));
			}
		}

		return pathHead + builder.ToString();
	}

	/// <summary>
	/// Base for one transfer shared by any number of subscribers. IsDone means the subscriber list
	/// is empty, so an order with no Add call counts as done and ignores Send, Freeze, Cancel and
	/// Retry.
	/// </summary>
	public abstract class Order
	{
		protected Procedure m_proc = new Procedure();

		// ================================================ //

		public Order(string path)
		{
			m_path = path;
		}

		public Order(AppAsset asset)
		{
			m_asset = asset;
			m_path = asset.Name;
		}

		// ================================================ //

		private string m_path;
		private AppAsset m_asset;

		protected AppAsset Asset	{ get { return m_asset; } }

		public AppResource.ErrorType ErrorType{ get; set; }
		public bool IsError			{ get { return ErrorType != AppResource.ErrorType.None; } }
		public bool IsSend			{ get; protected set; }
		public bool IsFreeze		{ get; protected set; }
		public bool IsDone			{ get { return m_callbacks.Count == 0; } }
		public bool IsNoUI			{ get; protected set; }
		public string Url			{ get; protected set; }
		public float Progress		{ get; protected set; }

		/// <summary>
		/// Orders built from a path alone have no asset, so their declared size is 0.
		/// </summary>
		public uint SizeMax			{ get { return (m_asset != null ? m_asset.Size : 0); } }
		public virtual uint Size	{ get { return 0; } }

		// ================================================ //

		public AppResourceManager.Request Add(string tagName, System.Action<string> finishDel)
		{
			// The returned request cannot be cancelled by its holder, because its cancel delegate
			// asserts; subscribers leave only through AbortTag or Abort on the order.
			var request = new AppResourceManager.Request(delegate{ App.Assert(false, "ダウンロード中断禁止！"); return; });
			m_callbacks.Add(new Callback(request, tagName, finishDel));

			return request;
		}

		public void Send()
		{
			if (IsDone || IsFreeze) return;

			// IsSend blocks a second send until Retry clears it.
			if (!IsSend) {
				IsSend = true;
				send();
			}
		}

		protected virtual void send(){}

		public void Freeze()
		{
			if (IsDone || IsFreeze) return;
			IsFreeze = true;

			freeze();
		}

		protected virtual void freeze(){}

		public void Cancel()
		{
			if (IsDone || IsFreeze) return;

			cancel();
		}

		protected virtual void cancel(){}

		public void Retry()
		{
			if (IsDone || IsFreeze) return;

			// Clearing the error and IsSend lets the next Send call start the transfer again;
			// Retry itself sends nothing.
			ErrorType = AppResource.ErrorType.None;
			IsSend = false;
		}

		public void Abort()
		{
			if (IsDone) return;

			// Each subscriber's request is marked done with the Abort error and its slot is nulled
			// before finish runs, so finish neither overwrites that error nor calls any finish
			// delegate.
			var max = m_callbacks.Count;
			if (max > 0) {
				for (var i = 0; i < max; ++i) {
					var callback = m_callbacks[i];
					if (callback == null) continue;
					callback.Abort();
					m_callbacks[i] = null;
				}
			}

			abort();
			ErrorType = AppResource.ErrorType.Abort;

			finish();
		}

		protected virtual void abort(){}

		private void abortCallback(int index)
		{
			var max = m_callbacks.Count;
			if (max > index) {
				var callback = m_callbacks[index];
				if (callback != null) {
					callback.Abort();
					m_callbacks[index] = null;
				}

				for (var i = 0; i < max; ++i) {
					if (m_callbacks[i] != null) return;
				}

				Abort();
			}
		}

		public void AbortTag(string tagName)
		{
			if (IsDone || IsFreeze) return;

			// Drops subscribers whose tag matches and skips slots that are already null. If every
			// remaining slot matched, the whole order is aborted; a null tag does nothing.
			var max = m_callbacks.Count;
			if (max > 0 && tagName != null) {
				var abortAll = true;
				for (var i = 0; i < max; ++i) {
					var callback = m_callbacks[i];
					if (callback == null) continue;
					if (callback.tagName == tagName) {
						callback.Abort();
						m_callbacks[i] = null;
						continue;
					}
					abortAll = false;
				}

				if (abortAll) {
					Abort();
				}
			}
		}

		/// <summary>
		/// Requests not yet done get the order's ErrorType after Finish. Finish delegates run only
		/// when ErrorType is None, and each receives the order's path. Clearing the list makes
		/// IsDone true, and the asset's ClearOrder detaches this order.
		/// </summary>
		protected void finish()
		{
			Progress = 1.0f;
			onFinish();

			var max = m_callbacks.Count;
			for (var i = 0; i < max; ++i) {
				var callback = m_callbacks[i];
				if (callback != null) {
					var request = callback.request;
					if (!request.IsDone) {
						request.Finish();
						request.errorType = ErrorType;
					}

					if (!AppResource.IsError(ErrorType)) {
						var finishDel = callback.finishDel;
						callback.finishDel = null;
						if (finishDel != null) {
							finishDel(m_path);
						}
					}
				}
			}
			m_callbacks.Clear();
			if(m_asset != null) m_asset.ClearOrder();
		}

		/// <summary>
		/// Orders without UI finish at once with the error. Otherwise the order stays pending and a
		/// dialog opens, unless the error is Abort.
		/// </summary>
		protected void onError(AppResource.ErrorType errorType)
		{
			ErrorType = errorType;

			if (IsNoUI) {
				finish();
			} else {
				if (ErrorType != AppResource.ErrorType.Abort) {
					AppResource.OpenErrorDialog(ErrorType, m_path);
				}
			}
		}

		protected virtual void onFinish()
		{
		}

		private class Callback
		{
			public Callback(AppResourceManager.Request _request, string _tagName, System.Action<string> _finishDel)
			{
				request = _request;
				tagName = _tagName;
				finishDel = _finishDel;
			}

			public void Abort()
			{
				if (!request.IsDone) {
					request.Finish();
					request.errorType = AppResource.ErrorType.Abort;
				}
			}

			public AppResourceManager.Request request;
			public string tagName;
			public System.Action<string> finishDel;
		}

		private List<Callback> m_callbacks = new List<Callback>();

		/// <summary>
		/// Progress is copied to pending requests before the subclass update runs, so subscribers
		/// see the value computed during the previous Update.
		/// </summary>
		public void Update()
		{
			if (IsDone || IsFreeze) return;

			var max = m_callbacks.Count;
			for (var i = 0; i < max; ++i) {
				var callback = m_callbacks[i];
				if (callback != null) {
					var request = callback.request;
					if (!request.IsDone) {
						request.progress = Progress;
					}
				}
			}

			update();
			m_proc.Update();
		}

		protected virtual void update(){}
	}

	// ================================================ //

	public class Download : Order
	{
		// ================================================ //

		public Download(string url, string pathStorage, bool isNoUI) : base(pathStorage)
		{

			// With no asset, m_sizeMax starts at 0 and is later taken from the content-length
			// header.
			m_pathStorage = pathStorage;

			IsNoUI = isNoUI;
			Url = url;
			m_sizeMax = SizeMax;
		}

		public Download(string url, AppAsset asset) : base(asset)
		{
			// Asset downloads are stored under the private resource folder by asset name, but the
			// URL requested is the GetRename name appended to the base URL.
			m_pathStorage = AppAssetManager.PathPrivate + "resource/" + asset.Name;

			Url = url + AppAssetOrder.GetRename(asset.Name);
			m_sizeMax = SizeMax;
		}

		// ================================================ //

		private BestHTTP.HTTPRequest m_request;
		private string m_pathStorage;

		/// <summary>
		/// m_sizeNow counts bytes the current request has received and m_sizeFragments the bytes it
		/// has written to disk. m_sizeCache counts bytes written by earlier requests, which a
		/// resumed request skips.
		/// </summary>
		private uint m_sizeMax = 0;
		private uint m_sizeNow = 0;
		private uint m_sizeFragments = 0;
		private uint m_sizeCache = 0;
		private bool m_isNoBackup = false;
		private string m_url;
		private float m_secTimeout = 0;

		public override uint Size	{ get { return m_sizeNow + m_sizeCache; } }

        /// <summary>
        /// Fragment size handed to the HTTP library for streaming, 256 KiB.
        /// </summary>
        const int StreamBufferSize = 262144;

		protected override void send()
		{
			download(Url);
			if (m_request != null) {
				m_request.Send();
				m_proc.Func = null;
			}
		}

		private void deleteFile()
		{
			var info = new FileInfo(m_pathStorage);
			if (info.Exists) {
				info.Delete();
				m_sizeNow = 0;
			}
		}

		protected override void freeze()
		{
			if (m_request != null) {
				m_request.Abort();
				// Clearing Callback after Abort stops the aborted request from reporting to
				// response.
				m_request.Callback = null;
			}
		}

		protected override void cancel()
		{
			if (m_request != null) {
				m_request.Abort();
				m_request.Callback = null;
			}
		}

		protected override void abort()
		{
			if (m_request != null) {
				m_request.Abort();
				m_request.Callback = null;
			}
		}

		protected override void onFinish()
		{
			if (m_request != null) {
				m_request.Dispose();
				m_request.Callback = null;
				m_request = null;
			}
		}

		protected void download(string url)
		{
			// ディレクトリを作成
			var info = new DirectoryInfo(Path.GetDirectoryName(m_pathStorage));
			if (!info.Exists) {
				info.Create();
			}

			if (m_request != null) {
				m_request.Callback = null;
			}
			m_request = new BestHTTP.HTTPRequest(new System.Uri(url), response);
			m_request.DisableCache = true;

			m_request.UseStreaming = true;
            m_request.StreamFragmentSize = StreamBufferSize;

			// To resume, bytes written by the previous request are folded into m_sizeCache and the
			// range header asks for the rest. After an attempt that wrote 300000 bytes, the retry
			// requests from byte 300000 and appends to the same file. If nothing has been written
			// yet, any existing file is deleted so appending starts from empty.
			if (m_sizeFragments > 0 || m_sizeCache > 0) {
				m_sizeCache += m_sizeFragments;
				m_sizeFragments = 0;
				m_request.SetRangeHeader((int)m_sizeCache);
			} else {
				deleteFile();
			}
		}

		private void response(BestHTTP.HTTPRequest request, BestHTTP.HTTPResponse response)
		{
			// Once an error is recorded, later callbacks from the request are ignored until Retry
			// clears it.
			if (IsError) return;

			switch (request.State)
			{
				case BestHTTP.HTTPRequestStates.Processing:
				case BestHTTP.HTTPRequestStates.Finished:
					setSizeMax(response);

					// If the remaining bytes do not fit, cheackStorage has already raised a
					// Storage error and these fragments are dropped without being written.
					if (m_sizeMax > 0 && (m_sizeMax > m_sizeCache) && !cheackStorage(m_sizeMax - m_sizeCache)) {
					} else {
						// フラッグメントを取り出して書き込む
						setFragments(response.GetStreamedFragments());

						if (response.IsSuccess) {
							// verify runs before finish, so a failed check records its error
							// first. Finish then hands that error to subscribers instead of
							// calling their finish delegates.
							if (response.IsStreamingFinished) {
								m_request.Dispose();
								m_request = null;

								verify();
								finish();
							} else {
							}
						} else {
							request = null;
							onError(AppResource.ErrorType.Web);
							break;
						}
					}
					break;

				case BestHTTP.HTTPRequestStates.Error:
					request = null;
					onError(AppResource.ErrorType.Web);
					break;

				// HTTPRequestのAbortTimeoutを使うとAbortedになることがある…
				case BestHTTP.HTTPRequestStates.Aborted:
					break;

				case BestHTTP.HTTPRequestStates.ConnectionTimedOut:
				case BestHTTP.HTTPRequestStates.TimedOut:
					request = null;
					onError(AppResource.ErrorType.TimeOut);
					break;
			}

		}

		private void setSizeMax(BestHTTP.HTTPResponse response)
		{
			// Only the first content-length seen is kept, and a size taken from the asset takes
			// precedence over it.
			if (m_sizeMax == 0 && response != null) {
				var value = response.GetFirstHeaderValue("content-length");
				if (!string.IsNullOrEmpty(value)) {
					m_sizeMax = uint.Parse(value);
				}
			}
		}

		private void setFragments(List<byte[]> fragments)
		{
			if (fragments == null) return;

			var max = fragments.Count;
			if (max == 0) return;

			// フラグメントの書き込み
			writeStorage(fragments);

			// 現在のデータ総数を取得
			for (var i = 0; i < max; ++i) {
				// Fragments are counted only after they are appended to disk, and m_sizeFragments
				// grows across every callback of the current request.
				m_sizeFragments += (uint)fragments[i].Length;
			}
		}

		private bool setProcess(BestHTTP.HTTPRequest request)
		{
			if (request.Response != null) {
				setSizeMax(request.Response);
			}

			// Returns whether the downloaded count grew since the last frame. Progress includes
			// bytes from earlier attempts, so 300000 cached plus 100000 now, out of 800000, gives
			// 0.5; an unknown size reports 0.
			var sizePrev = m_sizeNow;
			m_sizeNow = (uint)request.Downloaded;
			if (m_sizeMax > 0) {
				Progress = (float)(m_sizeNow + m_sizeCache) / (float)m_sizeMax;
			} else {
				Progress = 0;
			}

			return (m_sizeNow > sizePrev);
		}

		protected override void update()
		{
			if (m_request == null || !IsSend || IsError || IsDone) return;

			if (setProcess(m_request)) {
				m_secTimeout = 0;
			} else {
				// Only orders without UI time out on a stall. After 5.0 of accumulated
				// AppTime.deltaTime with no new bytes, they raise TimeOut and the counter
				// restarts.
				if (IsNoUI) {
					const float msecTimeout = 5.0f;
					m_secTimeout += AppTime.deltaTime;
					if (m_secTimeout >= msecTimeout) {
						m_secTimeout = 0;
						onError(AppResource.ErrorType.TimeOut);
					}
				}
			}
		}

		private bool cheackStorage(uint size)
		{
			if (!AppAssetManager.IsStorageSize(size)) {
				onError(AppResource.ErrorType.Storage);
				return false;
			}

			return true;
		}

		private void writeStorage(List<byte[]> fragments)
		{
			// FileMode.Append creates the file if needed. The no-backup flag is set once, after
			// the first write leaves the file non-empty.
			using (var stream = new FileStream(m_pathStorage, FileMode.Append)) {
				var max = fragments.Count;
				for (var i = 0; i < max; ++i) {
					stream.Write(fragments[i], 0, fragments[i].Length);
				}

				if (!m_isNoBackup && stream.Length > 0) {
					m_isNoBackup = true;

					AppPath.SetNoBackupFlag(m_pathStorage);
				}
			}
		}

		private void verify()
		{
			// The flag is also set here for downloads that finished without writing any fragment.
			if (!m_isNoBackup) {
				m_isNoBackup = true;

				AppPath.SetNoBackupFlag(m_pathStorage);
			}

			if (Asset != null) {
				if (!Asset.Verify()) {
					onError(AppResource.ErrorType.Hash);
				}
			} else {
				// Without an asset, the only check is that the file exists and its length equals
				// m_sizeMax; on a mismatch the file is deleted and a Hash error is raised.
				var info = new FileInfo(m_pathStorage);
				if (!info.Exists) {
					onError(AppResource.ErrorType.Write);
					return;
				}

				var size = (uint)info.Length;
				if (m_sizeMax != size) {
					info.Delete();
					m_sizeNow = 0;
					onError(AppResource.ErrorType.Hash);
				}
			}
		}
	}
}
