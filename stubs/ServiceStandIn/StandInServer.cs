// Stand-in server for the outside services that the program talks to and that cannot be reached here:
// the paste service (PasteryUploader), the image host (the ImgurSharp stand-in) and the update server
// (UpdaterLogic). It listens on 127.0.0.1 at the given port and keeps what it is sent in memory:
//   POST /api/paste/?duration=&title=&language=   stores the body; answers {"id": ..., "url": "http://127.0.0.1:PORT/ID", ...}
//   GET  /ID                                      the stored paste
//   POST /3/image (form field image, base64)      stores the image; answers {"data": {"link": "http://127.0.0.1:PORT/i/ID.png"}, ...}
//   GET  /i/ID.png                                the stored image
//   GET  /update                                  two lines: the newest version and the address of its installer
//   GET  /installer.exe                           a small installer file
// Usage: ServiceStandIn PORT [NEWEST_VERSION]
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace ServiceStandIn
{
    /// <summary>
    /// The stand-in server; Program runs it from the command line, tests start it in-process.
    /// </summary>
    public class StandInServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, byte[]> _store = new ConcurrentDictionary<string, byte[]>();
        private int _nextId;

        public StandInServer(int port, string newestVersion)
        {
            Port = port;
            NewestVersion = newestVersion;
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
        }

        public int Port { get; }

        public string BaseUrl { get; }

        public string NewestVersion { get; set; }

        /// <summary>
        /// The query string of the last request, such as "?duration=60&title=...".
        /// </summary>
        public string LastQuery { get; private set; }

        /// <summary>
        /// What was stored under a path, such as "ID" or "i/ID.png"; null when nothing was.
        /// </summary>
        public byte[] Get(string path)
        {
            byte[] data;
            return _store.TryGetValue(path, out data) ? data : null;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Reply(context, 500, "text/plain", e.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.Trim('/');
            LastQuery = request.Url.Query;
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }

            if (request.HttpMethod == "POST" && path == "api/paste")
            {
                string id = NewId();
                _store[id] = body;
                var query = request.QueryString;
                Reply(context, 200, "application/json", "{\"id\": \"" + id + "\", \"title\": \"" + Json(query["title"]) + "\", \"url\": \"" + BaseUrl + id + "\", \"language\": \""
                    + Json(query["language"]) + "\", \"duration\": " + (query["duration"] ?? "0") + "}");
            }
            else if (request.HttpMethod == "POST" && path == "3/image")
            {
                var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
                string id = NewId();
                _store["i/" + id + ".png"] = Convert.FromBase64String(form["image"] ?? "");
                Reply(context, 200, "application/json", "{\"data\": {\"id\": \"" + id + "\", \"link\": \"" + BaseUrl + "i/" + id + ".png\"}, \"success\": true, \"status\": 200}");
            }
            else if (path == "update")
            {
                Reply(context, 200, "text/plain", NewestVersion + "\n" + BaseUrl + "installer.exe\n");
            }
            else if (path == "installer.exe")
            {
                Reply(context, 200, "application/octet-stream", "installer " + NewestVersion);
            }
            else if (Get(path) != null)
            {
                Reply(context, 200, path.StartsWith("i/") ? "image/png" : "text/plain; charset=utf-8", Get(path));
            }
            else
            {
                Reply(context, 404, "text/plain", "not found");
            }
        }

        private string NewId()
        {
            return "p" + Interlocked.Increment(ref _nextId);
        }

        private static string Json(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private static void Reply(HttpListenerContext context, int status, string type, string text)
        {
            Reply(context, status, type, Encoding.UTF8.GetBytes(text));
        }

        private static void Reply(HttpListenerContext context, int status, string type, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            using (var server = new StandInServer(port, args.Length > 1 ? args[1] : "1.5.0"))
            {
                server.Start();
                Console.WriteLine("Listening on " + server.BaseUrl + " (Ctrl+C ends)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
