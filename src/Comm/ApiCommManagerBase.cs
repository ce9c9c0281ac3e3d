/*
 * Runs a one-at-a-time queue of HTTP POST calls through BestHTTP as a state machine driven by
 * Unity's Update. Request only enqueues a Task. Each frame, Update moves m_step through
 * CheckQueue, StartComm or RetryComm, AwaitComm, ParseResp, Parsing, Finish, an optional
 * AwaitRetry and CleanUp. While that happens, m_execTask, m_result, m_httpReq and m_response
 * describe the single call in flight until cleanUpStep resets them. Bodies and headers are built
 * on the main thread, and responses are parsed on a worker thread that reports back through two
 * lock-guarded properties. Derived classes supply serialization, header values and an offline
 * shortcut through the abstract and virtual members.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using BestHTTP;
using MsgPack;
using Comm.Api;

/// <summary>
/// 各PJプロジェクトで共通するAPI通信マネージャー BestHTTPを利用
/// 各プロジェクトのもつプロパティや固有命令等を記入
/// </summary>
namespace Comm
{
	internal abstract class ApiCommManagerBase : MonoBehaviour
	{
		#region Fields.const

		public const string REQ_HEADER_KEY_CONTENT_LENGTH	= "Content-Length";
		public const string REQ_HEADER_KEY_CONTENT_TYPE		= "Content-Type";
		public const string REQ_HEADER_KEY_APP_VER			= "X-App-Version";
		public const string REQ_HEADER_KEY_REV_LOW			= "X-Revision-Low";
		public const string REQ_HEADER_KEY_REV_EVENT		= "X-Revision-Event";
		public const string REQ_HEADER_KEY_REV_BASIC		= "X-Revision-Basic";
		public const string REQ_HEADER_KEY_PLATFORM_ID		= "X-Platform-Id";
		public const string REQ_HEADER_KEY_PLATFORM_VER		= "X-Platform-Version";
		public const string REQ_HEADER_KEY_MODEL			= "X-Model";
		public const string REQ_HEADER_KEY_UUID				= "X-Uuid";
		public const string REQ_HEADER_KEY_PLAYER_ID		= "X-Player-Id";
		public const string REQ_HEADER_KEY_REQ_ID			= "X-Request-Id";
		public const string REQ_HEADER_KEY_CNONCE			= "X-Cnonce";
		public const string REQ_HEADER_KEY_REV_MANIFEST		= "X-Revision-Manifest";
		public const string REQ_HEADER_KEY_MODIFY_HOURS		= "X-Modify-Hours";
		public const string REQ_HEADER_ACCEPT_ENCODING		= "Accept-Encoding";
		/// <summary>
		/// Initial capacity for the dictionary built in createReqHeader, which adds 16 entries.
		/// </summary>
		public const int    REQ_HEADER_ELEMENT_COUNT			= 17;

		/// <summary>
		/// Read by getXStatusCodeInResponse, which matches this key by exact, case-sensitive
		/// comparison.
		/// </summary>
		public const string RESP_HEADER_STATUS_CODE			= "x-status-code";

		private const string API_SERIALIZE_FORMAT_SUFFIX_MSGPACK = ".msgpack";
		private const string API_SERIALIZE_FORMAT_SUFFIX_JSON = ".json";		

		private const string IS_NOT_SUCCESS_RESPONSE_LOG = "Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}";

		/// <summary>
		/// Manual limit checked in AwaitComm; at 15 seconds it sits 3 seconds below the 18-second
		/// processing and connection limits given to BestHTTP.
		/// </summary>
		private const float TIMEOUT_SECOND_MANUAL = 15f;
		private const int REQ_PROC_TIMEOUT_SECOND = 18;
		private const int CONNECTION_TIMEOUT_SECOND = 18;
		#endregion Fields.const

		#region UnixTime.
		/// <summary>
		/// 1970/1/1時点のTime.
		/// </summary>
		protected static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		#endregion UnixTime.

		/// <summary>
		/// 通信タスクキュー.
		/// </summary>
		protected Queue<Task> m_taskQueue;	
		/// <summary>
		/// 現在通信中Task.
		/// </summary>
		protected Task m_execTask;
		/// <summary>
		/// リザルトオブジェクト.
		/// </summary>
		protected Result m_result;
		/// <summary>
		/// 通信 のフェーズ.
		/// </summary>
		protected enStep m_step;
		/// <summary>
		/// 通信を始めた時間.
		/// </summary>
		protected float m_commStartTime;
		/// <summary>
		/// 通信リクエストオブジェクト.
		/// </summary>
		protected HTTPRequest m_httpReq;
		/// <summary>
		/// 通信リクエストオブジェクトに紐づけるため、URIを保持.
		/// </summary>
		protected Uri m_uri;
		/// <summary>
		/// レスポンス.
		/// </summary>
		protected HTTPResponse m_response;
		/// <summary>
		/// リクエストの完了.
		/// </summary>
		protected bool m_isDoneHttpReq;
		/// <summary>
		/// リクエストの完了 TAG
		/// </summary>
		protected object m_tagHttpReq;
		/// <summary>
		/// リクエストの完了 例外.
		/// </summary>
		protected Exception m_exceptionHttpReq;
		/// <summary>
		/// リクエストヘッダーテーブル.
		/// </summary>
		protected Dictionary<string, string> m_reqHeaderTable;
		/// <summary>
		/// タスクキューをクリアするかのフラグ.
		/// </summary>
		protected bool m_clearTaskQueue;
		/// <summary>
		/// レスポンスのパース専用のサブスレッド.
		/// </summary>
		protected Thread m_threadParsing;
		/// <summary>
		/// 最後に送信したリクエストID.
		/// </summary>
		protected string m_cacheRequestId;
		/// <summary>
		/// 初回リクエスト対策の予約領域.
		/// </summary>
		private volatile byte[] m_reserved;
		/// <summary>
		/// サーバーURL.
		/// </summary>
		private string m_serverUrl;
		/// <summary>
		/// 内部ロック用 パースが終わったかのフラグ.
		/// </summary>
		private object m_lockerFinishedParsing = new object();
		/// <summary>
		/// サブスレッドパースが終わったかのフラグ.
		/// </summary>
		private volatile bool m_finishedParsing;
		/// <summary>
		/// サブスレッドパースが終わったかのフラグ.
		/// </summary>
		protected bool finishedParsing
		{
			get
			{
				// Written by the parsing worker thread and read by Update, so both sides go
				// through this lock.
				lock (m_lockerFinishedParsing)
				{
					return m_finishedParsing;
				}
			}
			set
			{
				lock (m_lockerFinishedParsing)
				{
					m_finishedParsing = value;
				}
			}
		}
		/// <summary>
		/// 内部ロック用 レスポンスパース結果の判定ステータスコード.
		/// </summary>
		private object m_lockerStatusCodeParsingResult = new object();
		/// <summary>
		/// レスポンスパース結果の判定ステータスコード.
		/// </summary>
		private volatile Comm.Api.enStatusCode m_statusCodeParsingResult;
		/// <summary>
		/// サブスレッドパース結果の判定ステータスコード.
		/// </summary>
		protected Comm.Api.enStatusCode statusCodeParsingResult
		{
			get
			{
				// parseResponse sets this on the worker before finishedParsing becomes true, so
				// the Parsing step reads the final status.
				lock (m_lockerStatusCodeParsingResult)
				{
					return m_statusCodeParsingResult;
				}
			}
			set
			{
				lock (m_lockerStatusCodeParsingResult)
				{
					m_statusCodeParsingResult = value;
				}
			}
		}

		#region API接続の通信速度向上のためのプロパティ.

		/// <summary>
		/// Idle time for kept-alive connections: 20 seconds when a networked task starts, zero when
		/// a call reaches Finish from AwaitComm or parsing returns one of four error codes.
		/// </summary>
		private readonly TimeSpan MAX_CONNECTION_IDLE_TIME_ZERO = TimeSpan.FromSeconds(0);
		private readonly TimeSpan MAX_CONNECTION_IDLE_TIME_STANDARD = TimeSpan.FromSeconds(20);
		/// <summary>
		/// TimeSpan forms of the 18-second limits assigned to every new HTTPRequest in createReq
		/// and retryRequest.
		/// </summary>
		private readonly TimeSpan REQ_PROC_TIMEOUT_SECOND_AS_TIMESPAN = new TimeSpan(0, 0, REQ_PROC_TIMEOUT_SECOND);
		private readonly TimeSpan CONNECTION_TIMEOUT_SECOND_AS_TIMESPAN = new TimeSpan(0, 0, CONNECTION_TIMEOUT_SECOND);
		#endregion API接続の通信速度向上のためのプロパティ.

		#region メインスレッドの機能.
		/// <summary>
		/// メインスレッドで行う事.
		/// </summary>
		protected List<Action> m_actionListAtMainThread = new List<Action>();
		/// <summary>
		/// 内部ロック用 メインスレッドで行う事.
		/// </summary>
		protected object m_lockerActionAtMainThread = new object();
		#endregion メインスレッドの機能.

		#region 圧縮するAPI一覧.
		/// <summary>
		/// API types whose requests send Accept-Encoding gzip instead of identity; the list starts
		/// empty and is filled by derived code.
		/// </summary>
		protected List<Comm.Api.enApiType> m_commpressApiTargets = new List<Api.enApiType>();
		#endregion 圧縮するAPI一覧.
		
		/// <summary>
		/// サーバーURL.
		/// </summary>
		public string ServerUrl
		{
			get{ return m_serverUrl; }
			protected set{ m_serverUrl = value; }
		}

		/// <summary>
		/// Null when ServerUrl is null or empty; new Uri throws UriFormatException if ServerUrl is
		/// not an absolute URI.
		/// </summary>
		public string HostName
		{
			get
			{
				if (!string.IsNullOrEmpty(ServerUrl))
				{
					Uri uri = new Uri(ServerUrl);
					return uri.Host;
				}

				return null;
			}
		}

		/// <summary>
		/// Substring tests run in a fixed order and the first match wins, so a host containing both
		/// dev and stg maps to Dev; a non-empty host with none of the six markers maps to Pro.
		/// </summary>
		public Api.enEnv Environment
		{
			get 
			{
				string hostName = HostName;

				if (string.IsNullOrEmpty(hostName))
				{
					return Api.enEnv.None;
				}

				if (hostName.Contains("dev")) return Api.enEnv.Dev;
				if (hostName.Contains("dbg")) return Api.enEnv.Dbg;
				if (hostName.Contains("tst")) return Api.enEnv.Tst;
				if (hostName.Contains("stg")) return Api.enEnv.Stg;
				if (hostName.Contains("jdg")) return Api.enEnv.Jdg;
				if (hostName.Contains("fix")) return Api.enEnv.Fix;

				return Api.enEnv.Pro;
			}
		}

		protected static ApiCommManagerBase s_Instance = null;

		#region MonoBehaviour functions.
		/// <summary>
		/// Only the first instance registers itself, creates the queue, starts at CheckQueue and
		/// records the main thread for IsMainThread; a duplicate only logs, yet coAwake runs for
		/// both.
		/// </summary>
		private void Awake()
		{
			if (s_Instance == null)
			{
				s_Instance = this;

				m_taskQueue = new Queue<Task>();
				m_step = enStep.CheckQueue;
				m_mainThread = Thread.CurrentThread;
			}
			else
			{
				App.LogError("ApiCommManager のインスタンスを複数作ろうとしています！！");
			}

			coAwake();
		}

		private void Start()
		{
			coStart();

			// 初回リクエストが遅い対策.
			m_reserved = new byte[3 * 1024 * 1024 * 4];
			// 3 * 1024 * 1024 * 4 is 12,582,912 bytes; the array is never read, its reference is
			// dropped at once and a full collection is forced here in Start.
			m_reserved = null;
			GC.Collect();
		}

		/// <summary>
		/// アプリケーション終了時に呼ばれる.
		/// </summary>
		private void OnDestroy()
		{
			// Lets a later Awake register a new instance.
			s_Instance = null;
		}

		#region Stopwatch
		/// <summary>
		/// Stopwatch start.
		/// </summary>
		private void stopwatchStart()
		{
			m_commStartTime = AppTime.realtimeSinceStartup;
		}

		/// <summary>
		/// Stopwatch reset.
		/// </summary>
		private void stopwatchReset()
		{
			// Zero doubles as the stopped state, since isRunningStopwatch treats any positive
			// start time as running.
			m_commStartTime = 0f;
		}

		/// <summary>
		/// Stopwatch 経過秒数.
		/// </summary>
		private float elapsedTimeStopwatch
		{
			get
			{
				float elapsed = AppTime.realtimeSinceStartup - m_commStartTime;
				// Clamped so a start time ahead of the clock yields 0 rather than a negative
				// elapsed time.
				if (elapsed <= 0f)
				{
					elapsed = 0f;
				}
				return elapsed;
			}
		}

		/// <summary>
		/// Stopwatch 起動中.
		/// </summary>
		private bool isRunningStopwatch
		{
			get{ return m_commStartTime > 0f; }
		}

		/// <summary>
		/// Returns the integer in the first value of the x-status-code header, or 0 when the header
		/// is missing or its value does not parse; m_response must be set.
		/// </summary>
		private int getXStatusCodeInResponse()
		{
			int statusCode = 0;
			List<string> value = null;
			foreach(KeyValuePair<string, List<string>> x in m_response.Headers)
			{
				if (x.Key == RESP_HEADER_STATUS_CODE)
				{
					value = x.Value;
					break;
				}
			}

			if (value != null)
			{
				int.TryParse(value[0], out statusCode);
			}

			return statusCode;
		}
		#endregion Stopwatch

		private void Update ()
		{
			#region メインスレッドのみで行うアクションの実行.
			// The lock is held for the whole run, so an action appended by another thread under
			// this lock cannot land between the loop and Clear; actions run in the order added.
			lock (m_lockerActionAtMainThread)
			{
				int cnt = m_actionListAtMainThread.Count;
				if (cnt > 0)
				{
					for (int i = 0; i < cnt; i++)
					{
						m_actionListAtMainThread[i].Invoke();
					}
					m_actionListAtMainThread.Clear();
				}
			}
			#endregion メインスレッドのみで行うアクションの実行.
			
			// Usually one step per frame; the goto case jumps let StartComm, RetryComm and
			// AwaitComm fall into Finish in the same frame.
			switch (m_step)
			{
			case enStep.CheckQueue:
				if (m_taskQueue.Count > 0)
				{
					m_execTask = m_taskQueue.Dequeue();
					m_result = new Result();

					// True means the derived class completed the task without the network, so the
					// result is OK and the HTTP steps are skipped.
					bool isSucceededOfflineTask = startTask();
					if (isSucceededOfflineTask)
					{
						m_result.StatusCode = enStatusCode.OK;
						m_step = enStep.Finish;
					}
					else
					{
						BestHTTP.HTTPManager.MaxConnectionIdleTime = MAX_CONNECTION_IDLE_TIME_STANDARD;
						m_step = enStep.StartComm;					
					}
				}
				break;
				
			case enStep.StartComm:
				bool isSucceededCreatingReq = createReq();
				if(isSucceededCreatingReq)
				{
					m_step = enStep.AwaitComm;
				}
				else
				{
					m_step = enStep.Finish;
					// createReq fails only when sendRequest set a status (no reachability or
					// request ID order), so Finish decides on retry at once.
					goto case enStep.Finish;
				}
				break;

			case enStep.RetryComm:
				// Clears the previous status and Retry delegate before resending with the same
				// body and headers.
				m_result.Init();
				bool isSucceededRetry = retryRequest();
				if(isSucceededRetry)
				{
					m_step = enStep.AwaitComm;
				}
				else
				{
					m_step = enStep.Finish;
					goto case enStep.Finish;
				}
				break;

			case enStep.AwaitComm:
		        // The stopwatch starts on the first AwaitComm frame rather than at Send, and each
		        // terminal branch resets it for the next call.
		        if (!isRunningStopwatch)
		        {
		            stopwatchStart();
		        }
                if (isRunningStopwatch && elapsedTimeStopwatch >= TIMEOUT_SECOND_MANUAL)
                {
					// 弊社で指定したタイムアウト.
					stopwatchReset();
					// States up to Processing are still in progress, so the request is aborted and
					// reqFin is expected to report Aborted; a later state gets the timeout status
					// directly.
					if (m_httpReq.State <= HTTPRequestStates.Processing)
					{
						m_httpReq.Abort();
					}
					// もし、Abortしていて、万が一、Connected状態以上だったら.
					else
                    {
                        m_result.StatusCode = enStatusCode.PhysicalError_ConnectionTimedOut;
                        m_step = enStep.Finish; 
                    }
                }
                else
                {
                    // reqFin sets m_isDoneHttpReq; the request's final state then selects the
                    // result.
                    if (m_isDoneHttpReq)
                    {
                        switch(m_httpReq.State)
                        {
                            case HTTPRequestStates.Finished:
                                stopwatchReset();
                                if(m_response.IsSuccess)
                                {
                                	int xStatusCode = getXStatusCodeInResponse();
                                    // IsSuccess covers the whole 2xx range and 304, but only 200
                                    // goes on to parsing; a 204, for example, ends as
                                    // PhysicalError, which is a retry target.
                                    if (m_response.StatusCode == 200)
                                    {
                                        m_step = enStep.ParseResp;
                                    }
                                    else
                                    {
                                        m_result.StatusCode = enStatusCode.PhysicalError;
                                        m_step = enStep.Finish;
                                    }
                                }
                                else
                                {
                                    // A completed response outside the success range, such as 500,
                                    // ends here; this status is not in the retry list.
                                    m_result.StatusCode = enStatusCode.PhysicalError_RequestProcessingSuccessButError;
                                    m_step = enStep.Finish;                     
                                }
                                break;
                            case HTTPRequestStates.Error: 
                                stopwatchReset();
                                
                                m_result.StatusCode = enStatusCode.PhysicalError_UnexpectedError;
                                m_step = enStep.Finish;
                                break;
                            case HTTPRequestStates.Aborted: 
                                
                                m_result.StatusCode = enStatusCode.PhysicalError_RequestAbortedForced;
                                m_step = enStep.Finish;
                                break;
                            case HTTPRequestStates.ConnectionTimedOut:
                                stopwatchReset();
                                
                                m_result.StatusCode = enStatusCode.PhysicalError_ConnectionTimedOut;
                                m_step = enStep.Finish; 
                                break;

                            case HTTPRequestStates.TimedOut:
                                stopwatchReset();
                                
                                m_result.StatusCode = enStatusCode.PhysicalError_RequestProcessingTimedOut;
                                m_step = enStep.Finish;
                                break;
                        }
                        // Each listed state leads to Finish, so kept-alive connections are dropped
                        // and Finish runs this same frame.
                        if (m_step == enStep.Finish)
						{
							BestHTTP.HTTPManager.MaxConnectionIdleTime = MAX_CONNECTION_IDLE_TIME_ZERO;
							goto case enStep.Finish;
						}
                    }
                }
				break;
				
			case enStep.ParseResp:
				// ParseResp lasts one frame: it starts the worker and hands over to Parsing, which
				// polls finishedParsing every frame.
				startSubThreadParsing();
				m_step = enStep.Parsing;
				break;

			case enStep.Parsing:
				if (finishedParsing)
				{
					// The worker's status becomes the result; any non-OK code empties the pending
					// queue in cleanUpStep unless the task listed it as expected.
					m_result.StatusCode = statusCodeParsingResult;
                    // エラーだったらペンディングしているリクエストをクリア.
                    if (m_result.StatusCode != enStatusCode.OK)
                    {
                        m_clearTaskQueue = true;

						if (m_result.StatusCode == enStatusCode.Forbidden
						   || m_result.StatusCode == enStatusCode.NotFound
						   || m_result.StatusCode == enStatusCode.GatewayTimeout
						   || m_result.StatusCode == enStatusCode.ChangeAppleJudgeEnv)
						{
							BestHTTP.HTTPManager.MaxConnectionIdleTime = MAX_CONNECTION_IDLE_TIME_ZERO;
						}
                    }
					m_step = enStep.Finish;
				}
				break;
				
			case enStep.Finish:
				// Waits while BestHTTP still has queued requests, so the callback and retry
				// decision come only after the library queue drains.
				if (BestHTTP.HTTPManager.CountQueue() > 0)
				{
					break;
				}

				// Retry is offered only for these transport statuses and only to tasks with a
				// callback, since the callback is the only holder of the Result and its Retry
				// delegate.
				bool isRetryTarget = (m_execTask.finishedCommAction != null) && 
					(m_result.StatusCode == enStatusCode.PhysicalError
					 || m_result.StatusCode == enStatusCode.PhysicalError_ConnectionTimedOut
					 || m_result.StatusCode == enStatusCode.PhysicalError_RequestProcessingTimedOut
					 || m_result.StatusCode == enStatusCode.PhysicalError_RequestAborted
					 || m_result.StatusCode == enStatusCode.PhysicalError_RequestAbortedForced
					 || m_result.StatusCode == enStatusCode.CanNotConnectNetwork
					);

				if (isRetryTarget)
				{
					m_step = enStep.AwaitRetry;
					// Retry(true) resends through RetryComm; Retry(false) goes to CleanUp and
					// empties the pending queue.
					m_result.Retry = delegate (bool b){
						if (b)
						{
							m_step = enStep.RetryComm;
						}
						else
						{
							m_step = enStep.CleanUp;
							m_clearTaskQueue = true;
						}
					};
				}
				else
				{
					m_step = enStep.CleanUp;
				}

				// The step is set before the callback runs, so a callback that calls Retry
				// immediately overrides AwaitRetry; without a Retry call the machine stays in
				// AwaitRetry.
				if (m_execTask.finishedCommAction != null)
				{
					m_execTask.finishedCommAction(m_result);
				}

				break;
				
			// Waits with no time limit until the callback's Retry delegate changes the step.
			case enStep.AwaitRetry:
				break;

			case enStep.CleanUp:
				cleanUpStep();
				break;
			}
		}

		/// <summary>
		/// Copies API type, serializer, response bytes and gzip flag into locals before starting
		/// the thread, so the worker never reads fields that cleanUpStep later nulls;
		/// finishedParsing is cleared first so Parsing cannot see the previous call's true.
		/// </summary>
		private void startSubThreadParsing()
		{
			finishedParsing = false;
			Comm.Api.enApiType apiType = m_execTask.apiType;
			enSerializeType serializeType = m_execTask.serializeTypeResp;
			byte[] rawRespData = m_response.Data;
			bool gzipFlag = isRespBodyGzip();
			m_threadParsing = new Thread(delegate() {
                finishedParsing = parseResponse(apiType, serializeType, rawRespData, gzipFlag);
			});
			m_threadParsing.Start();
		}

		/// <summary>
		/// Disposes the request and response, resets per-call fields and returns to CheckQueue; the
		/// queue-clear check must run before m_execTask and m_result are nulled because it reads
		/// both.
		/// </summary>
		private void cleanUpStep()
		{
			if (m_httpReq != null)
			{
				m_httpReq.Clear();
				m_httpReq.Dispose();
				m_httpReq = null;
			}

			m_uri = null;
            m_isDoneHttpReq = false;
            m_tagHttpReq = null;
            m_exceptionHttpReq = null;

			if (m_response != null)
			{
				m_response.Dispose();
				m_response = null;
			}

			if (m_clearTaskQueue)
			{
                // Pending tasks survive only when the failing task listed this status in
                // expectedErrorCodes; a null list clears them.
                if (m_execTask.expectedErrorCodes == null ||
                    !m_execTask.expectedErrorCodes.Exists((Api.enStatusCode errorCode) => errorCode == m_result.StatusCode))
                {
                    m_taskQueue.Clear();
                }
			}

			if (m_execTask != null)
			{
				// Drops the callback so the finished task no longer references it.
				m_execTask.RemoveFinishedCommAction();
				m_execTask = null;
			}

			m_clearTaskQueue = false;
			m_reqHeaderTable = null;
			
			if (m_result != null)
			{
				m_result.Init();
				m_result = null;
			}

            m_step = enStep.CheckQueue;
		}

		/// <summary>
		/// Only the first content-encoding value is compared, and exactly: gzip matches, while GZIP
		/// or a missing header gives false.
		/// </summary>
		private bool isRespBodyGzip()
		{
			string encodingValue = string.Empty;
			List<string> tmp = null;
			if (m_response.Headers.TryGetValue("content-encoding", out tmp))
			{
                encodingValue = tmp[0];
			}			
			return encodingValue == "gzip";
		}

		/// <summary>
		/// AsMsgPack版.
		/// </summary>
		private bool parseResponse(Api.enApiType apiType, enSerializeType serializeType, byte[] rawRespData, bool isGzip)
		{
			// Runs on the worker thread; the status starts at Unknown and only the MsgPack parser
			// replaces it, so a Json response leaves Unknown. Every path returns true, which is
			// what marks parsing finished.
			statusCodeParsingResult = Api.enStatusCode.Unknown;
			byte[] data = null;
			data = rawRespData;

			if (serializeType == enSerializeType.MsgPack)
			{
				statusCodeParsingResult = this.ParseRespBodyAsMsgPack(apiType, data);
			}
			else if (serializeType == enSerializeType.Json)
			{
                // JsonでRespはまだ使ってないし、多分基本的に使わない.
			}
			
			return true;
		}

		/// <summary>
		/// Builds the URL from ServerUrl, the API path and a .msgpack or .json suffix chosen by the
		/// response format, attaches body and headers, then returns sendRequest's result.
		/// </summary>
		private bool createReq()
		{
			string reqURL = ServerUrl + Comm.Api.ApiType.GetApiPath(m_execTask.apiType);

			byte[] reqBody = createReqBody();

            if (m_execTask.serializeTypeResp == enSerializeType.MsgPack)
			{
				m_uri = new Uri(reqURL + API_SERIALIZE_FORMAT_SUFFIX_MSGPACK);
			}
			else if (m_execTask.serializeTypeResp == enSerializeType.Json)
			{
				m_uri = new Uri(reqURL + API_SERIALIZE_FORMAT_SUFFIX_JSON);
			}

			// リクエストオブジェクト生成.
			m_httpReq                      = new HTTPRequest(m_uri, HTTPMethods.Post, reqFin);
			// HTTPリクエストの全処理にかかる時間を制限するためのタイムアウト. Timeout に設定するTimeSpan で指定した時間が経過すると、リクエストはタイムアウト扱いになります。
			m_httpReq.Timeout              = REQ_PROC_TIMEOUT_SECOND_AS_TIMESPAN;
			// リクエストのうち、HTTPサーバに対する接続処理にかかる時間を制限するためのタイムアウトです。 ConnectTimeout に設定するTimeSpan で指定した時間が経過すると、サーバへの接続を中止し、タイムアウト扱いになります。
			m_httpReq.ConnectTimeout       = CONNECTION_TIMEOUT_SECOND_AS_TIMESPAN;
			m_httpReq.RawData              = reqBody;

			// A null body gives Content-Length 0.
			int reqBodyLen = 0;
			if(reqBody != null)
			{
				reqBodyLen = reqBody.Length;
			}
			
			// Tasks whose API type is listed in m_commpressApiTargets ask for gzip responses.
			if (m_commpressApiTargets.Contains(m_execTask.apiType))
			{
				m_reqHeaderTable = createReqHeader(reqBodyLen, true);
			}
			else
			{
				m_reqHeaderTable = createReqHeader(reqBodyLen);	
			}
			
			foreach(var kv in m_reqHeaderTable)
			{
				m_httpReq.AddHeader(kv.Key,  kv.Value);
			}

			// 通信中はUpdateでwaitしつつ監視（m_isDoneは、いわゆるFinishedの意味）
			m_isDoneHttpReq = false;
			
			// 返り値は、通信開始パラメータの記述チェック等エラーがあったかどうかを返す.
			return sendRequest();
		}

		/// <summary>
		/// Reads the body from the previous request before replacing it and reuses
		/// m_reqHeaderTable, so the retry carries the same request ID and cnonce; cleanUpStep has
		/// not run yet, so both are still set.
		/// </summary>
		private bool retryRequest()
		{	
			// リクエストオブジェクトはcomplete等でdispose()等が呼ばれているため、再生成する必要があります。
			byte[] reqBody = m_httpReq.RawData;
			m_httpReq                      = new HTTPRequest(m_uri, HTTPMethods.Post, reqFin);
			// HTTPリクエストの全処理にかかる時間を制限するためのタイムアウト. Timeout に設定するTimeSpan で指定した時間が経過すると、リクエストはタイムアウト扱いになります。
			m_httpReq.Timeout              = REQ_PROC_TIMEOUT_SECOND_AS_TIMESPAN;
			// リクエストのうち、HTTPサーバに対する接続処理にかかる時間を制限するためのタイムアウトです。 ConnectTimeout に設定するTimeSpan で指定した時間が経過すると、サーバへの接続を中止し、タイムアウト扱いになります。
			m_httpReq.ConnectTimeout       = CONNECTION_TIMEOUT_SECOND_AS_TIMESPAN;
			m_httpReq.RawData              = reqBody;
			
			// ヘッダーのメモリ圧縮対策.
			// RequestIDを登録し直す必要があるが、もともとリトライの時は問題になることはないはず.
			
			foreach(var kv in m_reqHeaderTable)
			{
				m_httpReq.AddHeader(kv.Key,  kv.Value);
			}
			
			// 通信中はUpdateでwaitしつつ監視（m_isDoneは、いわゆるFinishedの意味）.
			m_isDoneHttpReq = false;
			
			// 返り値は、通信開始パラメータの記述チェック等エラーがあったかどうかを返す.
			return sendRequest();
		}

		/// <summary>
		/// Returns false with a status set instead of sending when the device reports no
		/// reachability or the request ID is smaller than the last one sent.
		/// </summary>
		private bool sendRequest()
		{
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                m_result.StatusCode = enStatusCode.CanNotConnectNetwork;
                return false;
            }

			// リクエストの順序崩壊確認.
			string rStrReqId = string.Empty;
			try {
				m_reqHeaderTable.TryGetValue(REQ_HEADER_KEY_REQ_ID, out rStrReqId);
				// Convert.ToInt64 turns a null string into 0, so the first call compares against
				// 0, and equal IDs pass, which lets a retry resend its ID. Example: last sent 5,
				// new 3 throws and yields PhysicalError_RequestIdDifferenceSmall; new 6 passes and
				// 6 is cached. An empty or non-numeric ID also lands in the catch.
				long rId = System.Convert.ToInt64(m_cacheRequestId);
				long reqId = System.Convert.ToInt64(rStrReqId);
				if (rId > reqId) {
					throw (new System.Exception("Required requestId is small " + rId + " > " + reqId));
				}
				if (rStrReqId != string.Empty) {
					m_cacheRequestId = rStrReqId;
				}
			} catch (System.Exception e) {
				m_result.StatusCode = Comm.Api.enStatusCode.PhysicalError_RequestIdDifferenceSmall;
				string stepName = Enum.GetName (typeof(enStep), m_step);
				string info = UnityEngine.SystemInfo.operatingSystem;
				AppErrorReportManager.Write ("Non Clash " + e.Message + " / " + stepName + " / " + m_httpReq.Uri.ToString() + " / OS::" + info, true);
				return false;
			}

            // Cookies, caching and BestHTTP's own retry are turned off, so a request is repeated
            // only through Result.Retry.
            m_httpReq.IsCookiesEnabled = false;

            // supress 304, 412
            m_httpReq.DisableCache = true;

            // HTTPリクエストで致命的なエラーが発生した場合の自動リトライを無効にします。
            m_httpReq.DisableRetry = true;
			
            // 優先的に処理したいリクエストのみ手動で値を変えるように.
            m_httpReq.Priority = 1;

            // 通信開始.
            m_httpReq.Send();
			
			return true;
		}
		
		/// <summary>
		/// Completion callback given to each HTTPRequest; it only records the outcome, which Update
		/// reads on a later frame.
		/// </summary>
		private void reqFin(
			HTTPRequest originalRequest,
			HTTPResponse response)
		{
			// 通信終了.
			m_isDoneHttpReq = true;
			
			// リクエスト情報を格納.
			m_exceptionHttpReq = originalRequest.Exception;
			m_tagHttpReq = originalRequest.Tag;
			
			// レスポンス情報を取得.
			m_response      = response;
		}

		/// <returns>The request body.</returns>
		private byte[] createReqBody()
		{
			// Delegates to the abstract serializer for the task's request format; the bytes become
			// RawData and set Content-Length.
			byte[] reqBody = null;

			if (m_execTask.serializeTypeReq == enSerializeType.MsgPack)
			{
				reqBody = this.CreateReqBodyAsMsgPack(m_execTask.apiType, m_execTask.reqBody);
			}
			else if (m_execTask.serializeTypeReq == enSerializeType.Json)
			{
                reqBody = this.CreateReqBodyAsJson(m_execTask.apiType, m_execTask.reqBody);
			}

			return reqBody;
		}
		
		/// <summary>
		/// Header defaults; the setters ignore the value, so only an override changes what
		/// createReqHeader sends.
		/// </summary>
		public virtual string AppVer
		{
			get { return "00.00.00";}
			protected set{}
		}

		public virtual string RevLow
		{
			get { return "1";}
			protected set{}
		}
		
		public virtual string RevEvent
		{
			get { return "1";}
			protected set{}
		}
		
		public virtual string RevBasic
		{
			get { return "1";}
			protected set{}
		}

        public virtual string RevManifest
        {
            get { return "1";}
            protected set{}
        }

		public virtual string PlatformId
		{
			get { return "1";}
			protected set{}
		}

		public virtual string PlatformVer
		{
			get { return "1";}
			protected set{}
		}

		public virtual string Model
		{
			get { return "0";}
			protected set{}
		}

		public virtual string Uuid
		{
			get { return "00000000-0000-0000-0000-000000000000";}
			protected set{}
		}

		public virtual string PlayerId
		{
			get { return "1";}
			protected set{}
		}

		public virtual string RequestId
		{
			get { return "0";}
			protected set{}
		}

		public virtual string ModifyHours
		{
			get { return "0";}
			protected set{}
		}

		private Dictionary<string, string> createReqHeader(int bodyLength)
		{
			return createReqHeader(bodyLength, false);
		}

		private Dictionary<string, string> createReqHeader(int bodyLength, bool gzip)
		{
			Dictionary<string, string> respHeaderTable = new Dictionary<string, string>(REQ_HEADER_ELEMENT_COUNT);

			respHeaderTable.Add(REQ_HEADER_KEY_CONTENT_LENGTH, bodyLength.ToString());
			respHeaderTable.Add(REQ_HEADER_KEY_APP_VER       , AppVer);
			respHeaderTable.Add(REQ_HEADER_KEY_REV_LOW       , RevLow);
			respHeaderTable.Add(REQ_HEADER_KEY_REV_EVENT     , RevEvent);
			respHeaderTable.Add(REQ_HEADER_KEY_REV_BASIC     , RevBasic);
            respHeaderTable.Add(REQ_HEADER_KEY_REV_MANIFEST  , RevManifest);
			respHeaderTable.Add(REQ_HEADER_KEY_PLATFORM_ID   , PlatformId);
			respHeaderTable.Add(REQ_HEADER_KEY_PLATFORM_VER  , PlatformVer);
			respHeaderTable.Add(REQ_HEADER_KEY_MODEL         , Model);
			
			// Read once so X-Request-Id and X-Cnonce come from the same value; double.Parse throws
			// FormatException if RequestId is not numeric.
			string reqId = RequestId;
			respHeaderTable.Add(REQ_HEADER_KEY_REQ_ID		 , reqId);
			respHeaderTable.Add(REQ_HEADER_KEY_CNONCE		 , ProtectionSorceryDouble.Encrypt((double.Parse(reqId))).ToString());
			respHeaderTable.Add(REQ_HEADER_KEY_UUID	         , Uuid);
			respHeaderTable.Add(REQ_HEADER_KEY_PLAYER_ID     , PlayerId);
			respHeaderTable.Add(REQ_HEADER_KEY_MODIFY_HOURS  , ModifyHours);

			if (gzip)
			{
				respHeaderTable.Add(REQ_HEADER_ACCEPT_ENCODING, "gzip");
			}
			else
			{
				respHeaderTable.Add(REQ_HEADER_ACCEPT_ENCODING, "identity");	
			}

			// Content-Type follows the request format, while the URL suffix in createReq follows
			// the response format.
			if (m_execTask.serializeTypeReq == enSerializeType.MsgPack)
			{
				respHeaderTable.Add(REQ_HEADER_KEY_CONTENT_TYPE  , "application/x-msgpack");
			}
			else if (m_execTask.serializeTypeReq == enSerializeType.Json)
			{
                respHeaderTable.Add(REQ_HEADER_KEY_CONTENT_TYPE  , "application/x-json");
			}

			return respHeaderTable;
		}

		protected virtual void coAwake(){}

		protected virtual void coStart(){}

		/// <returns><c>true</c> オフラインで完結するのでサーバ接続を回避した時. <c>false</c> 通常通り.</returns>
		protected virtual bool startTask()
		{	
			// The base class never skips the network; an override may return true to end the task
			// as OK without a request.
			return false;
		}

        #region Schemes
        /// <summary>
        /// The request builders run on the main thread in createReq, ParseRespBodyAsMsgPack runs on
        /// the parsing worker thread, and ParseRespBodyAsJson is not called from this class.
        /// </summary>
        public abstract byte[] CreateReqBodyAsMsgPack(Comm.Api.enApiType apiType, object target);
        public abstract byte[] CreateReqBodyAsJson(Comm.Api.enApiType apiType, object target);
        public abstract Comm.Api.enStatusCode ParseRespBodyAsMsgPack(Comm.Api.enApiType apiType, byte[] target);
        public abstract bool ParseRespBodyAsJson(Comm.Api.enApiType apiType, string target);
        #endregion Schemes.

        #region Thread.
        /// <summary>
        /// Compares with the thread captured in Awake, which is null on any instance that was not
        /// first, so the result is then false.
        /// </summary>
        protected bool IsMainThread(Thread tar)
        {
            return m_mainThread == tar;
        }

        /// <summary>
        /// メインスレッドを保持する変数.
        /// WebGLビルドの場合はメインスレッド以外SPI処理不可のため.
        /// </summary>
        protected Thread m_mainThread;
        #endregion Thread.

		/// <summary>
		/// タスク.
		/// </summary>	
		protected class Task
		{
			/// <summary>
			/// リクエストボディのもとになるリクエストクラスのobject当てシリアライズの方法.
			/// </summary>
			public readonly enSerializeType serializeTypeReq;
			/// <summary>
			/// レスポンスボディのもとになるレスポンスクラスのobject当てシリアライズの方法.
			/// </summary>
			public readonly enSerializeType serializeTypeResp;
			public readonly Comm.Api.enApiType apiType;
			public readonly object reqBody;
            /// <summary>
            /// Statuses that do not empty the pending queue when this task fails.
            /// </summary>
            public readonly List<Comm.Api.enStatusCode> expectedErrorCodes;

            public Task(enSerializeType serializeTypeReq, enSerializeType serializeTypeResp, Api.enApiType apiType, object reqBody, Action<Result> finishedCallback, List<Comm.Api.enStatusCode> expectedErrorCodes = null)
			{
				this.serializeTypeReq = serializeTypeReq;
				this.serializeTypeResp = serializeTypeResp;
				this.apiType = apiType;
				this.reqBody = reqBody;
                this.m_finishedCommAction = finishedCallback;
                this.expectedErrorCodes = expectedErrorCodes;
			}

			/// <summary>
			/// Unlike the readonly fields, this can be cleared so cleanUpStep can drop the
			/// callback.
			/// </summary>
			private Action<Result> m_finishedCommAction;
			public Action<Result> finishedCommAction { get { return m_finishedCommAction; } }

			public void RemoveFinishedCommAction()
			{
				this.m_finishedCommAction = null;
			}
		}

		/// <summary>
		/// Shared with the caller's callback: StatusCode holds the outcome, and Retry is set only
		/// when Finish offers a retry.
		/// </summary>
		public class Result
		{
			public enStatusCode StatusCode { get; set; }
			public Action<bool> Retry { get; set; }

			public Result()
			{}

			/// <summary>
			/// Called before a retry and during cleanup, so a Result kept by a callback later reads
			/// Unknown with a null Retry.
			/// </summary>
			public void Init()
			{
				StatusCode = enStatusCode.Unknown;
				Retry = null;
			}
		}

		/// <summary>
		/// Listed in the order Update normally moves through them; RetryComm is entered only
		/// through Retry(true) and AwaitRetry only from Finish.
		/// </summary>
		public enum enStep
		{
			CheckQueue,
			StartComm,
			RetryComm,
			AwaitComm,
			ParseResp,
			Parsing,
			Finish,
			AwaitRetry,
			CleanUp,
		}
		#endregion MonoBehaviour functions.

        public enum enSerializeType
        {
            MsgPack,
            Json
        }

        #region Request
        /// <summary>
        /// Only enqueues; the task starts on a later Update once the machine is back at CheckQueue,
        /// and tasks run in enqueue order.
        /// </summary>
        public void Request(Comm.Api.enApiType apiType, System.Action<Result> finished, object reqBody = null, enSerializeType serializeTypeReq=enSerializeType.MsgPack, enSerializeType serializeTypeResp=enSerializeType.MsgPack, List<Comm.Api.enStatusCode> expectedErrorCodes = null)
        {
            m_taskQueue.Enqueue(
                new Task(
                    serializeTypeReq,
                    serializeTypeResp,
                    apiType,
                    reqBody,
                    finished,
                    expectedErrorCodes
                )
            );
        }
        /// <summary>
        /// Same as the first overload with MsgPack in both directions, for callers passing expected
        /// error codes without naming formats.
        /// </summary>
        public void Request(Comm.Api.enApiType apiType, System.Action<Result> finished, object reqBody, List<Comm.Api.enStatusCode> expectedErrorCodes)
        {
            m_taskQueue.Enqueue(
                new Task(
                    enSerializeType.MsgPack,
                    enSerializeType.MsgPack,
                    apiType,
                    reqBody,
                    finished,
                    expectedErrorCodes
                )
            );
        }
        #endregion Request.
	}
}
