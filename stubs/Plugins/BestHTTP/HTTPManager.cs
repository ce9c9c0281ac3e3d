// Stands in for BestHTTP's HTTPManager: counts requests in flight and runs their callbacks on the frame loop thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace BestHTTP
{
	public static class HTTPManager
	{
		/// <summary>Goes nowhere: each request here opens its own connection, so nothing idles in a pool.</summary>
		public static TimeSpan MaxConnectionIdleTime { set { } }

		// Touched on the frame loop thread only: Send adds, the final delivery removes.
		private static int s_inFlight;
		private static HTTPUpdateDelegator s_delegator;
		// Filled by the worker threads, emptied by OnUpdate.
		private static readonly ConcurrentQueue<KeyValuePair<HTTPRequest, HTTPRequestStates>> s_results = new ConcurrentQueue<KeyValuePair<HTTPRequest, HTTPRequestStates>>();

		/// <summary>Requests sent whose final callback has not run yet.</summary>
		public static int CountQueue()
		{
			return s_inFlight;
		}

		internal static void Sent()
		{
			s_inFlight++;
			if (s_delegator == null)
			{
				s_delegator = new UnityEngine.GameObject("HTTP Update Delegator").AddComponent<HTTPUpdateDelegator>();
			}
		}

		internal static void Post(HTTPRequest request, HTTPRequestStates state)
		{
			s_results.Enqueue(new KeyValuePair<HTTPRequest, HTTPRequestStates>(request, state));
		}

		internal static void OnUpdate()
		{
			KeyValuePair<HTTPRequest, HTTPRequestStates> result;
			while (s_results.TryDequeue(out result))
			{
				if (result.Value > HTTPRequestStates.Processing)
				{
					s_inFlight--;
				}
				result.Key.Deliver(result.Value);
			}
		}
	}
}
