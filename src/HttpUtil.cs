/*
 * Sends one POST request at a time to the server and reports the outcome to
 * NetManager.clearSendData. send stores the target and body in static fields and hands sendHttp to
 * Loom.RunAsync. sendHttp writes the body, deserializes a protobuf MessageBody from the response,
 * and queues callBack or clear through Loom.QueueOnMainThread. Update must be called every frame
 * so the timeOut of 15 seconds can fire clear when no success arrives. All request state is
 * static, so a new send replaces the previous target, body and result.
 */
using UnityEngine;
using System.Net;
using System.IO;
using System;
using System.IO.Compression;
using pritanex.game;

public class HttpUtil {


    private static HttpStatusCode _status;

    private static MessageBody _mb;

    /// <summary>
    /// NetManager.clearSendData reads this to decide whether to dequeue and handle the response or
    /// count a failure.
    /// </summary>
    public static bool isSucceed = false;

    public static float time = 0;

    private static Uri _uri;

    private static byte[] _data;

    public static float timeOut = 15;

    private static bool _startTime = false;

    /// <summary>
    /// When true, sendHttp still finishes the request but queues neither callBack nor clear.
    /// </summary>
    public static bool stop = false;

    public static void send(Uri url, byte[] data)
    {
        _uri = url;
        _data = data;

        isSucceed = false;
        time = 0;
        _startTime = true;
        Loom.RunAsync(sendHttp);
    }

    private static void sendHttp()
    {
        HttpWebRequest httpRequest = null;
        HttpWebResponse httpResponse = null;
        try
        {
            httpRequest = WebRequest.Create(_uri) as HttpWebRequest;
            httpRequest.Method = "POST";
            httpRequest.Credentials = CredentialCache.DefaultCredentials;
            httpRequest.ContentType = "application/x-www-form-urlencoded";
            // These are per-operation limits of 5 seconds on the connection and on stream reads
            // and writes, separate from the frame-based timeOut.
            httpRequest.Timeout = 5000;
            httpRequest.ReadWriteTimeout = 5000;
            httpRequest.KeepAlive = false;
            httpRequest.Proxy = null;
            // ContentLength must be set before GetRequestStream is called. An empty body is sent
            // with length 0 and nothing written.
            httpRequest.ContentLength = _data.Length;

            using (var stream = httpRequest.GetRequestStream())
            {
                if (stream.CanWrite)
                {
                    if (_data.Length > 0)
                    {
                        stream.Write(_data, 0, _data.Length);
                        stream.Flush();
                    }
                }
            }
            httpResponse = httpRequest.GetResponse() as HttpWebResponse;
            _status = httpResponse.StatusCode;
            using (var stream = httpResponse.GetResponseStream())
            {
                if (stream.CanRead)
                {
                    object msg = ProtoBuf.Serializer.Deserialize<MessageBody>(stream);
                    _mb = msg as MessageBody;
                    httpResponse.Close();
                    httpRequest.Abort();
                    if (!stop)
                    {
                        Loom.QueueOnMainThread(callBack);
                    }
                }
                else
                {
                    httpResponse.Close();
                    httpRequest.Abort();
                    if (!stop)
                    {
                        Loom.QueueOnMainThread(clear);
                    }
                }
            }
        }
        catch (WebException error)
        {
            // Network failures and timeouts raised by HttpWebRequest land here; the request is
            // aborted and clear reports the failure.
            Debug.Log("http error:" + error.ToString());
            if (httpResponse != null)
            {
                httpResponse.Close();
            }
            if (httpRequest != null)
            {
                httpRequest.Abort();
                if (!stop)
                {
                    Loom.QueueOnMainThread(clear);
                }
            }
        }
        catch (InvalidOperationException error)
        {
            Debug.Log("http error:" + error.ToString());
            if (httpResponse != null)
            {
                httpResponse.Close();
            }
            if (httpRequest != null)
            {
                httpRequest.Abort();
                if (!stop)
                {
                    Loom.QueueOnMainThread(clear);
                }
            }
        }
    }

    public static void callBack()
    {
        _startTime = false;
        isSucceed = true;
        NetManager.clearSendData(_status, _mb);
    }

    public static void clear()
    {
        _startTime = false;
        isSucceed = false;
        NetManager.clearSendData(_status, null);
    }

    /// <summary>
    /// Time.deltaTime adds the seconds between frames. With timeOut at 15, clear fires on the first
    /// frame at least 15 seconds after send, provided callBack has not run.
    /// </summary>
    public static void Update()
    {
        if (_startTime)
        {
            time += Time.deltaTime;
            if (!isSucceed && time >= timeOut)
            {
                clear();
            }
        }
    }
}
