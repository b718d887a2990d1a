/*
 * Runs HTTP GET requests asynchronously through WebRequest and hands the decoded JSON to a
 * callback. The singleton keeps each pending request with a 10-second deadline. Adding a request
 * also hooks Update into the main loop; Update aborts expired requests, shows a timeout tip and
 * unhooks itself once the list is empty. Response handlers may run off the main thread, which is
 * why the list is locked, and a finished response takes its request off the list.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// On success exactly one of tb or list is set, matching the JSON's top level. After a WebException
/// both are null.
/// </summary>
public delegate void URLCallback(HttpStatusCode statusCode, Hashtable tb, ArrayList list);

public class URLParams
{
	public WebRequest request;
	public URLCallback Callback = null;
};

public class HttpUtil
{
	// 所有的请求
	private List<RequestData> m_RequestLst = new List<RequestData>();

	private readonly static HttpUtil g_HttpUtil = new HttpUtil();
	public static HttpUtil Instance
	{
		get
		{
			return g_HttpUtil;
		}
	}

	public void RequestUrl(string szUrl, URLParams Params)
	{
		// Missing parameters, a missing callback or an empty URL return before any request is
		// made.
		if (Params == null || Params.Callback == null || string.IsNullOrEmpty(szUrl))
		{
			return;
		}
		string url = szUrl;

		Params.request = WebRequest.Create(url);
		// Params is passed as the async state, so ResponseUrl gets both the request and the
		// callback back from it.
		Params.request.BeginGetResponse(new AsyncCallback(ResponseUrl), Params);
		AddRequest(Params.request);
	}

	int DEFAULT_READ_SIZE = 256;
	void ResponseUrl(IAsyncResult rlt)
	{
		string str = string.Empty;
		HttpWebResponse response = null;
		StreamReader respStream = null;
		URLParams Params = rlt.AsyncState as URLParams;
		try
		{
			response = Params.request.EndGetResponse(rlt) as HttpWebResponse;
			respStream = new StreamReader(response.GetResponseStream());

			// 分段读取
			char[] str_array = new char[DEFAULT_READ_SIZE];
			// Reads the body 256 characters at a time until Read returns 0.
			int read = respStream.Read(str_array, 0, DEFAULT_READ_SIZE);
			while (read > 0)
			{
				string strNext = new string(str_array, 0, read);
				str += strNext;
				read = respStream.Read(str_array, 0, DEFAULT_READ_SIZE);
			}

			if (Params.Callback != null)
			{
				// The whole body is unescaped before JSON decoding. A top level that is neither an
				// object nor an array is logged, and the callback is not called.
				str = Regex.Unescape(str);
				object callback = MiniJSON.jsonDecode(str);

				if (callback is Hashtable)
				{
					Hashtable result = callback as Hashtable;
					if (result != null)
					{
						Params.Callback(response.StatusCode, result, null);
					}
				}
				else if (callback is ArrayList)
				{
					ArrayList result = callback as ArrayList;
					if (result != null)
					{
						Params.Callback(response.StatusCode, null, result);
					}
				}
				else
				{
					ClientLog.Instance.LogError("Unable to parse Json!");
				}
			}
		}
		catch (WebException exp)
		{
			ClientLog.Instance.LogError(exp.ToString());
			HttpWebResponse errResponse = exp.Response as HttpWebResponse;
			if (Params.Callback != null)
			{
				// The status is the error response's code, or default(HttpStatusCode), numerically
				// 0, when there was no response, as after an abort or a failed connection.
				Params.Callback(errResponse != null ? errResponse.StatusCode : default(HttpStatusCode), null, null);
			}
			if (errResponse != null)
			{
				errResponse.Close();
			}
		}
		finally
		{
			// 用完然后关掉
			if (respStream != null)
			{
				respStream.Close();
			}
			if (response != null)
			{
				response.Close();
			}
			// Runs on both success and failure, so the entry leaves the list either way.
			DelRequest(Params.request);
		}
	}

	/// <summary>
	/// No callback: the response is closed unread.
	/// </summary>
	public void RequestUrl(string szUrl)
	{
		WebRequest request = WebRequest.Create(szUrl);
		request.BeginGetResponse(new AsyncCallback(ResponseUrl2), request);
		AddRequest(request);
	}

	void ResponseUrl2(IAsyncResult rlt)
	{
		try
		{
			WebRequest request = rlt.AsyncState as WebRequest;
			HttpWebResponse response = request.EndGetResponse(rlt) as HttpWebResponse;
			response.Close();
			DelRequest(request);
		}
		catch (WebException exp)
		{
			ClientLog.Instance.LogError(exp.ToString());
		}
	}

	/// <summary>
	/// delta is unused, and deadlines are compared against real time. The loop walks backwards so
	/// that RemoveAt does not shift entries not yet visited.
	/// </summary>
	void Update(float delta)
	{
		if (m_RequestLst == null || m_RequestLst.Count < 1)
		{
			return;
		}

		bool bTimeOut = false;
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		lock (m_RequestLst)
		for (int i = m_RequestLst.Count - 1; i >= 0; i--)
		{
			if (m_RequestLst[i] == null || m_RequestLst[i]._request == null)
			{
				m_RequestLst.RemoveAt(i);
			}
			else if (m_RequestLst[i]._fTimeOut <= realtimeSinceStartup)
			{
				// Off the list first: Abort runs the request's callback at once, and that takes the request off the list
				WebRequest request = m_RequestLst[i]._request;
				m_RequestLst.RemoveAt(i);
				request.Abort();
				bTimeOut = true;
			}
		}

		if (m_RequestLst.Count < 1)
		{
			MainLoopScript.DelUpdateHandler(Update);
		}

		if (bTimeOut)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CONNECT_TIME_OUT);
		}
	}

	void AddRequest(WebRequest request)
	{
		if (request == null)
		{
			return;
		}

		RequestData reqData = new RequestData();
		reqData._fTimeOut = Time.realtimeSinceStartup + 10f;		// 连接超时10秒
		reqData._request = request;
		lock (m_RequestLst)
			m_RequestLst.Add(reqData);

		MainLoopScript.AddUpdateHandler(EUpdatePriority.Realtime, Update);
	}

	void DelRequest(WebRequest request)
	{
		if (request == null || m_RequestLst == null || m_RequestLst.Count < 1)
		{
			return;
		}

		lock (m_RequestLst)
		for (int i = m_RequestLst.Count - 1; i >= 0; i--)
		{
			if (m_RequestLst[i] == null || m_RequestLst[i]._request == null)
			{
				m_RequestLst.RemoveAt(i);
			}
			else if (m_RequestLst[i]._request == request)
			{
				// Also aborts the request; for a response already read this only ends it. Only the
				// first match is removed.
				m_RequestLst[i]._request.Abort();
				m_RequestLst.RemoveAt(i);
				break;
			}
		}
	}

	//! 存储请求信息
	public class RequestData
	{
		/// <summary>
		/// Deadline in Time.realtimeSinceStartup seconds.
		/// </summary>
		public float _fTimeOut;
		public WebRequest _request;
	}
}
