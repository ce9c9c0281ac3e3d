// Stands in for BestHTTP's HTTPRequest: Send hands the request to System.Net.Http.HttpClient on a worker; the callback runs on the frame loop thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	public sealed class HTTPRequest : IDisposable
	{
		private readonly HTTPMethods m_method;
		private List<KeyValuePair<string, string>> m_headers = new List<KeyValuePair<string, string>>();
		private CancellationTokenSource m_cancel;
		private volatile bool m_aborted;
		private long m_downloaded;
		// Set by the worker when a fragment arrives and cleared when its callback runs, so notices do not pile up.
		private int m_fragmentNotice;

		public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback) {}

		public HTTPRequest(Uri uri, HTTPMethods method, OnRequestFinishedDelegate callback)
		{
			Uri = uri;
			m_method = method;
			Callback = callback;
		}

		public Uri Uri { get; }
		public OnRequestFinishedDelegate Callback { get; set; }
		public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
		public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);
		public byte[] RawData { get; set; }
		public bool IsCookiesEnabled { get; set; } = true;
		// No cache, no automatic retry and no priority queue here: these go nowhere.
		public bool DisableCache { set { } }
		public bool DisableRetry { set { } }
		public int Priority { set { } }
		public bool UseStreaming { get; set; }
		public int StreamFragmentSize { get; set; } = 4096;
		// No caller sets a tag: it reads null.
		public object Tag { get; }
		public HTTPRequestStates State { get; private set; }
		public Exception Exception { get; private set; }
		public HTTPResponse Response { get; private set; }
		public long Downloaded { get { return Interlocked.Read(ref m_downloaded); } }

		public void AddHeader(string name, string value)
		{
			m_headers.Add(new KeyValuePair<string, string>(name, value));
		}

		public void SetRangeHeader(int firstBytePos)
		{
			AddHeader("Range", "bytes=" + firstBytePos + "-");
		}

		/// <summary>
		/// Send returns nothing here. BestHTTP's Send returns the request itself, so calls cannot
		/// be chained off it.
		/// </summary>
		public void Send()
		{
			State = HTTPRequestStates.Processing;
			m_cancel = new CancellationTokenSource();
			HTTPManager.Sent();
			Task.Run(run);
		}

		/// <summary>Ends a request in flight; its callback then runs with the Aborted state.</summary>
		public void Abort()
		{
			if (State == HTTPRequestStates.Processing && !m_aborted)
			{
				m_aborted = true;
				m_cancel.Cancel();
			}
		}

		public void Clear()
		{
			m_headers = new List<KeyValuePair<string, string>>();
			RawData = null;
		}

		public void Dispose()
		{
			if (Response != null)
			{
				Response.Dispose();
			}
		}

		private async Task run()
		{
			HTTPRequestStates state = HTTPRequestStates.Finished;
			try
			{
				// The timeout here starts before connecting, so connection time counts toward it.
				// In BestHTTP, Timeout only counts once the connection is made.
				m_cancel.CancelAfter(Timeout);
				using (var handler = new SocketsHttpHandler { ConnectTimeout = ConnectTimeout, UseCookies = IsCookiesEnabled })
				using (var client = new HttpClient(handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan })
				using (var message = new HttpRequestMessage(m_method == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, Uri))
				{
					if (m_method == HTTPMethods.Post)
					{
						message.Content = new ByteArrayContent(RawData ?? new byte[0]);
					}
					foreach (var header in m_headers)
					{
						if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
						{
							message.Content.Headers.Remove(header.Key);
							message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
						}
					}
					using (HttpResponseMessage received = await client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, m_cancel.Token))
					{
						var response = new HTTPResponse { StatusCode = (int)received.StatusCode };
						foreach (var header in received.Headers)
						{
							response.Headers[header.Key.ToLowerInvariant()] = new List<string>(header.Value);
						}
						foreach (var header in received.Content.Headers)
						{
							response.Headers[header.Key.ToLowerInvariant()] = new List<string>(header.Value);
						}
						Response = response;
						await readBody(received, response);
					}
				}
			}
			catch (Exception e)
			{
				if (m_aborted)						state = HTTPRequestStates.Aborted;
				else if (m_cancel.IsCancellationRequested)	state = HTTPRequestStates.TimedOut;
				// The handler reports its ConnectTimeout as a cancellation nobody asked for.
				else if (e is OperationCanceledException)	state = HTTPRequestStates.ConnectionTimedOut;
				else
				{
					state = HTTPRequestStates.Error;
					Exception = e;
				}
			}
			HTTPManager.Post(this, state);
		}

		private async Task readBody(HttpResponseMessage received, HTTPResponse response)
		{
			Stream body = await received.Content.ReadAsStreamAsync(m_cancel.Token);
			if (response.GetFirstHeaderValue("content-encoding") == "gzip")
			{
				body = new GZipStream(body, CompressionMode.Decompress);
			}
			using (body)
			using (var data = new MemoryStream())
			{
				var buffer = new byte[UseStreaming ? StreamFragmentSize : 81920];
				int read;
				while ((read = await body.ReadAsync(buffer, 0, buffer.Length, m_cancel.Token)) > 0)
				{
					Interlocked.Add(ref m_downloaded, read);
					if (!UseStreaming)
					{
						data.Write(buffer, 0, read);
						continue;
					}
					var fragment = new byte[read];
					Array.Copy(buffer, fragment, read);
					response.AddFragment(fragment);
					if (Interlocked.Exchange(ref m_fragmentNotice, 1) == 0)
					{
						HTTPManager.Post(this, HTTPRequestStates.Processing);
					}
				}
				if (!UseStreaming)
				{
					response.Data = data.ToArray();
				}
			}
		}

		/// <summary>Runs on the frame loop thread (HTTPManager.OnUpdate): a fragment notice, or the end of the request.</summary>
		internal void Deliver(HTTPRequestStates state)
		{
			if (state == HTTPRequestStates.Processing)
			{
				Interlocked.Exchange(ref m_fragmentNotice, 0);
				if (State != HTTPRequestStates.Processing)
				{
					return;
				}
			}
			else
			{
				State = state;
				if (Response != null)
				{
					Response.IsStreamingFinished = UseStreaming && state == HTTPRequestStates.Finished;
				}
			}
			if (Callback != null)
			{
				Callback(this, Response);
			}
		}
	}
}
