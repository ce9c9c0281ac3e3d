// Stands in for BestHTTP's HTTPResponse: status, lower-cased headers, the (inflated) body, or its streamed fragments.
using System;
using System.Collections.Generic;

namespace BestHTTP
{
	public sealed class HTTPResponse : IDisposable
	{
		private readonly object m_lock = new object();
		private List<byte[]> m_fragments = new List<byte[]>();

		public int StatusCode { get; internal set; }
		public bool IsSuccess { get { return StatusCode >= 200 && StatusCode < 300; } }
		public Dictionary<string, List<string>> Headers { get; } = new Dictionary<string, List<string>>();
		public byte[] Data { get; internal set; }
		/// <summary>Set on the frame loop thread just before the last callback of a streamed request.</summary>
		public bool IsStreamingFinished { get; internal set; }

		public string GetFirstHeaderValue(string name)
		{
			List<string> values;
			return Headers.TryGetValue(name.ToLowerInvariant(), out values) && values.Count > 0 ? values[0] : null;
		}

		/// <summary>The fragments received since the last call, or null when none.</summary>
		public List<byte[]> GetStreamedFragments()
		{
			lock (m_lock)
			{
				if (m_fragments.Count == 0)
				{
					return null;
				}
				var fragments = m_fragments;
				m_fragments = new List<byte[]>();
				return fragments;
			}
		}

		internal void AddFragment(byte[] fragment)
		{
			lock (m_lock)
			{
				m_fragments.Add(fragment);
			}
		}

		public void Dispose()
		{
			Data = null;
			lock (m_lock)
			{
				m_fragments.Clear();
			}
		}
	}
}
