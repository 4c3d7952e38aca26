// Stand-in for Unity's WWW and WWWForm (UnityEngine): real HTTP over HttpClient in the background. The
// setting GAME_SERVER (a base URL) stands for every host name the game's code names: each request goes
// there, keeping its path and query, so no request leaves this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) { fields.Add(new KeyValuePair<string, string>(name, value)); }
		public void AddField(string name, int value) { AddField(name, value.ToString()); }
	}

	public class WWW {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		static readonly List<Task> pending = new List<Task>();
		readonly Task task;
		string body, failure;
		byte[] bytes;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form) {
			task = Fetch(url, form);
			lock (pending) pending.Add(task);
		}

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { return isDone ? body ?? "" : ""; } }
		public string error { get { return isDone ? failure : null; } }

		public void LoadImageIntoTexture(Texture2D texture) { if (isDone && bytes != null) texture.bytes = bytes; }

		internal static string ServerUrl(string url) {
			string server = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (string.IsNullOrEmpty(server)) throw new InvalidOperationException("The setting GAME_SERVER names no game server");
			Uri uri = new Uri(url);
			return server.TrimEnd('/') + uri.PathAndQuery;
		}

		async Task Fetch(string url, WWWForm form) {
			try {
				HttpResponseMessage answer = form == null
					? await client.GetAsync(ServerUrl(url)).ConfigureAwait(false)
					: await client.PostAsync(ServerUrl(url), new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
				bytes = await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				body = System.Text.Encoding.UTF8.GetString(bytes);
				if (!answer.IsSuccessStatusCode) failure = (int)answer.StatusCode + " " + answer.ReasonPhrase;
			} catch (Exception e) {
				failure = e.Message;
			}
		}

		// The host's frame waits for the requests already sent, so that a run does not hang on the network's pace.
		internal static void WaitForPending() {
			Task[] tasks;
			lock (pending) {
				tasks = pending.ToArray();
				pending.Clear();
			}
			if (tasks.Length > 0) Task.WaitAll(tasks, TimeSpan.FromSeconds(15));
		}
	}
}
