using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// 文件下载: downloads a URL (http, https, file or a local path) in the background, from a byte
/// offset on when resuming. The data arrives in chunks: with a read callback each chunk is handed
/// to it (state.bufferRead), without one the chunks gather in state.requestData. The callbacks run
/// in the frame loop, from the Update of a hidden object, never on the download thread.
/// </summary>
public class GTFileDownloader : MonoBehaviour
{
    public delegate void OnDownloadRead(RequestState state, int size);
    public delegate void OnDownloadComplete(RequestState state, int size, string md5);

    public class RequestState
    {
        public string url;
        public string version;
        public object info;
        public string md5;
        /// <summary>
        /// First byte asked for.
        /// </summary>
        public int rangeStart;
        /// <summary>
        /// Length of the whole file: as asked, or, when 0 was asked, the offset plus the length the
        /// server sends.
        /// </summary>
        public int rangeEnd;
        /// <summary>
        /// The chunk being handed to the read callback.
        /// </summary>
        public byte[] bufferRead;
        /// <summary>
        /// Everything received, when there is no read callback.
        /// </summary>
        public MemoryStream requestData = new MemoryStream();

        internal OnDownloadRead read;
        internal OnDownloadComplete complete;
        internal CancellationTokenSource cancel;
    }

    /// <summary>
    /// A chunk (size &gt; 0 with data), the end (data null, size = bytes received) or a failure (size -1).
    /// </summary>
    private class Result
    {
        public RequestState state;
        public byte[] data;
        public int size;
        public bool done;
    }

    private static readonly int BUFFER_SIZE = 64 * 1024;

    private static readonly HttpClient mHttp = new HttpClient();
    private static readonly object mLock = new object();
    private static readonly Queue<Result> mResults = new Queue<Result>();
    private static readonly List<RequestState> mRequests = new List<RequestState>();
    private static GTFileDownloader mInstance = null;

    public static void Request(string url, int rangeStart, int rangeEnd, OnDownloadRead read, OnDownloadComplete complete, string version, object info, string md5)
    {
        if (mInstance == null)
        {
            GameObject obj = new GameObject("GTFileDownloader");
            mInstance = obj.AddComponent<GTFileDownloader>();
        }

        RequestState state = new RequestState();
        state.url = url;
        state.version = version;
        state.info = info;
        state.md5 = md5;
        state.rangeStart = rangeStart;
        state.rangeEnd = rangeEnd;
        state.read = read;
        state.complete = complete;
        state.cancel = new CancellationTokenSource();

        lock (mLock)
        {
            mRequests.Add(state);
        }
        Task.Run(() => Download(state));
    }

    /// <summary>
    /// Stops every download; no more callbacks come from them.
    /// </summary>
    public static void ClearRequests()
    {
        lock (mLock)
        {
            foreach (RequestState state in mRequests)
            {
                state.cancel.Cancel();
            }
            mRequests.Clear();
            mResults.Clear();
        }
    }

    private static async Task Download(RequestState state)
    {
        CancellationToken token = state.cancel.Token;
        int received = 0;
        try
        {
            Stream stream;
            HttpResponseMessage response = null;
            int skip = 0;
            Uri uri;
            bool isHttp = Uri.TryCreate(state.url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            if (isHttp)
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, uri);
                if (state.rangeStart > 0)
                {
                    request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(state.rangeStart, null);
                }
                response = await mHttp.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token);
                response.EnsureSuccessStatusCode();
                long? length = response.Content.Headers.ContentLength;
                if (state.rangeStart > 0 && response.StatusCode != HttpStatusCode.PartialContent)
                {
                    // The server sent the whole file: the part already on disk is skipped.
                    skip = state.rangeStart;
                    if (length.HasValue)
                    {
                        length = length.Value - skip;
                    }
                }
                if (state.rangeEnd <= 0 && length.HasValue)
                {
                    state.rangeEnd = state.rangeStart + (int)length.Value;
                }
                stream = await response.Content.ReadAsStreamAsync(token);
            }
            else
            {
                string path = uri != null && uri.IsFile ? uri.LocalPath : state.url;
                stream = File.OpenRead(path);
                if (state.rangeEnd <= 0)
                {
                    state.rangeEnd = (int)stream.Length;
                }
                stream.Seek(Math.Min(state.rangeStart, stream.Length), SeekOrigin.Begin);
            }

            using (stream)
            {
                byte[] buffer = new byte[BUFFER_SIZE];
                int count;
                while ((count = await stream.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                {
                    int offset = 0;
                    if (skip > 0)
                    {
                        offset = Math.Min(skip, count);
                        skip -= offset;
                        if (offset == count)
                        {
                            continue;
                        }
                    }
                    byte[] chunk = new byte[count - offset];
                    Array.Copy(buffer, offset, chunk, 0, chunk.Length);
                    received += chunk.Length;
                    Post(state, chunk, chunk.Length, false);
                }
            }
            if (response != null)
            {
                response.Dispose();
            }
            Post(state, null, received, true);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception e)
        {
            Debug.LogError("download failed " + state.url + ": " + e.Message);
            Post(state, null, -1, true);
        }
    }

    private static void Post(RequestState state, byte[] data, int size, bool done)
    {
        lock (mLock)
        {
            if (state.cancel.IsCancellationRequested)
            {
                return;
            }
            Result result = new Result();
            result.state = state;
            result.data = data;
            result.size = size;
            result.done = done;
            mResults.Enqueue(result);
            if (done)
            {
                mRequests.Remove(state);
            }
        }
    }

    void Update()
    {
        while (true)
        {
            Result result;
            lock (mLock)
            {
                if (mResults.Count == 0)
                {
                    break;
                }
                result = mResults.Dequeue();
            }

            RequestState state = result.state;
            if (!result.done)
            {
                if (state.read != null)
                {
                    state.bufferRead = result.data;
                    state.read(state, result.size);
                }
                else
                {
                    state.requestData.Write(result.data, 0, result.size);
                }
            }
            else if (state.complete != null)
            {
                state.complete(state, result.size, state.md5);
            }
        }
    }

    void OnDestroy()
    {
        if (mInstance == this)
        {
            mInstance = null;
        }
    }
}
