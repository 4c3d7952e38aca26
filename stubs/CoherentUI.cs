// Stand-in for Coherent UI (the in-game web views): CoherentUIView makes its View when it starts;
// View.Load keeps the URL for the host and reports it as a loaded main frame. CoherentUISystem holds OcView.
using System.Collections.Generic;
using UnityEngine;

public class CoherentUIView : MonoBehaviour {
	Coherent.UI.BrowserViewListener listener;
	Coherent.UI.View view;

	public Coherent.UI.BrowserViewListener Listener {
		get {
			if (listener == null) {
				listener = new Coherent.UI.BrowserViewListener();
			}
			return listener;
		}
	}

	// Made in Start, or at the first read before that.
	public Coherent.UI.View View {
		get {
			if (view == null) {
				view = new Coherent.UI.View(Listener);
			}
			return view;
		}
	}

	public bool ReceivesInput { get; set; }

	void Start() {
		if (view == null) {
			view = new Coherent.UI.View(Listener);
		}
	}
}

public class CoherentUISystem : MonoBehaviour {
	public GameObject OcView;
}

namespace Coherent.UI {
	public class HTTPHeader {
	}

	public class BrowserViewListener {
		public delegate void CoherentUI_OnFinishLoad(int frameId, string validatedPath, bool isMainFrame, int statusCode, HTTPHeader[] headers);

		public event CoherentUI_OnFinishLoad FinishLoad;

		internal void RaiseFinishLoad(string url) {
			CoherentUI_OnFinishLoad handler = FinishLoad;
			if (handler != null) {
				handler(0, url, true, 200, new HTTPHeader[0]);
			}
		}
	}

	public class View {
		readonly BrowserViewListener listener;

		// Host: the last URL loaded, and every URL loaded in order.
		public string URL { get; private set; }
		public readonly List<string> Loaded = new List<string>();

		internal View(BrowserViewListener listener) {
			this.listener = listener;
		}

		// Also called by the host, as a user following a link would.
		public void Load(string url) {
			URL = url;
			Loaded.Add(url);
			listener.RaiseFinishLoad(url);
		}
	}
}
