// Stand-in for the game's web server: a small HTTP server on 127.0.0.1 (a free port) that answers
// GET /<path> with the file at <data folder>/<path> (404 when absent), and records each GET path and
// each POSTed form (URL-encoded, as WWWForm sends it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs {
	public sealed class GameServer : IDisposable {
		public sealed class PostedForm {
			public string Path;
			public Dictionary<string, string> Fields = new Dictionary<string, string>();
		}

		readonly string root;
		readonly HttpListener listener;
		readonly Thread loop;
		readonly List<PostedForm> posts = new List<PostedForm>();
		readonly List<string> gets = new List<string>();

		public string Url { get; private set; }

		// Every POST received so far, in order (a copy).
		public List<PostedForm> Posts {
			get { lock (posts) { return new List<PostedForm>(posts); } }
		}

		// The path of every GET received so far, in order (a copy).
		public List<string> Gets {
			get { lock (gets) { return new List<string>(gets); } }
		}

		public GameServer(string dataFolder) {
			root = Path.GetFullPath(dataFolder).TrimEnd(Path.DirectorySeparatorChar);
			for (int attempt = 0; ; attempt++) {
				HttpListener l = new HttpListener();
				string url = "http://127.0.0.1:" + FreePort() + "/";
				l.Prefixes.Add(url);
				try {
					l.Start();
					listener = l;
					Url = url;
					break;
				} catch (HttpListenerException) {
					l.Close();
					if (attempt >= 9) throw;
				}
			}
			loop = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
			loop.Start();
		}

		static int FreePort() {
			TcpListener t = new TcpListener(IPAddress.Loopback, 0);
			t.Start();
			int port = ((IPEndPoint)t.LocalEndpoint).Port;
			t.Stop();
			return port;
		}

		void Serve() {
			while (true) {
				HttpListenerContext ctx;
				try {
					ctx = listener.GetContext();
				} catch (Exception) {
					return; // stopped
				}
				ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
			}
		}

		void Answer(HttpListenerContext ctx) {
			try {
				string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
				string file = FileFor(path);
				if (ctx.Request.HttpMethod == "POST") {
					Record(ctx.Request, path);
					Send(ctx.Response, 200, file == null ? new byte[0] : File.ReadAllBytes(file));
				} else if (ctx.Request.HttpMethod == "GET") {
					lock (gets) { gets.Add(path); }
					if (file == null) {
						Send(ctx.Response, 404, Encoding.UTF8.GetBytes("Not Found"));
					} else {
						Send(ctx.Response, 200, File.ReadAllBytes(file));
					}
				} else {
					Send(ctx.Response, 405, new byte[0]);
				}
			} catch (Exception) {
				try { ctx.Response.Abort(); } catch (Exception) {}
			}
		}

		// The file under the data folder for this URL path, or null (absent, a folder, or outside it).
		string FileFor(string urlPath) {
			try {
				string full = Path.GetFullPath(Path.Combine(root, urlPath.TrimStart('/')));
				if (!full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal)) return null;
				return File.Exists(full) ? full : null;
			} catch (Exception) {
				return null;
			}
		}

		static void Send(HttpListenerResponse response, int status, byte[] body) {
			response.StatusCode = status;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}

		void Record(HttpListenerRequest request, string path) {
			MemoryStream body = new MemoryStream();
			request.InputStream.CopyTo(body);
			PostedForm form = new PostedForm { Path = path };
			ReadUrlEncoded(Encoding.UTF8.GetString(body.ToArray()), form.Fields);
			lock (posts) { posts.Add(form); }
		}

		static void ReadUrlEncoded(string text, Dictionary<string, string> fields) {
			foreach (string pair in text.Split('&')) {
				if (pair.Length == 0) continue;
				int eq = pair.IndexOf('=');
				string name = eq < 0 ? pair : pair.Substring(0, eq);
				string value = eq < 0 ? "" : pair.Substring(eq + 1);
				fields[WebUtility.UrlDecode(name)] = WebUtility.UrlDecode(value);
			}
		}

		public void Dispose() {
			try { listener.Stop(); } catch (Exception) {}
			listener.Close();
			loop.Join(1000);
		}
	}
}
