// Stand-in for Rewired (the input package): one Player per id whose named actions (buttons, axes)
// the host sets between frames, as the device would. GetButtonDown is true for one frame.
using System.Collections.Generic;

namespace Rewired {
	public static class ReInput {
		static readonly PlayerHelper helper = new PlayerHelper();

		public static PlayerHelper players {
			get { return helper; }
		}

		// Host: forget every player (between tests).
		public static void Reset() {
			helper.all.Clear();
		}

		public sealed class PlayerHelper {
			internal readonly Dictionary<int, Player> all = new Dictionary<int, Player>();

			internal PlayerHelper() {}

			public Player GetPlayer(int id) {
				Player p;
				if (!all.TryGetValue(id, out p)) {
					p = new Player();
					all[id] = p;
				}
				return p;
			}
		}
	}

	public sealed class Player {
		readonly Dictionary<string, bool> held = new Dictionary<string, bool>();
		readonly Dictionary<string, int> pressFrame = new Dictionary<string, int>();
		readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		internal Player() {}

		public bool GetButton(string action) {
			bool h;
			return held.TryGetValue(action, out h) && h;
		}

		// True only in the frame that follows the press.
		public bool GetButtonDown(string action) {
			int f;
			return GetButton(action) && pressFrame.TryGetValue(action, out f) && f == UnityEngine.Time.frameCount;
		}

		public float GetAxis(string action) {
			float v;
			return axes.TryGetValue(action, out v) ? v : 0f;
		}

		// Host: hold or release a button between frames; a new press is 'down' in the next frame.
		public void SetButton(string action, bool isHeld) {
			if (isHeld && !GetButton(action)) {
				pressFrame[action] = UnityEngine.Time.frameCount + 1;
			}
			held[action] = isHeld;
		}

		// Host: set an axis value between frames.
		public void SetAxis(string action, float value) {
			axes[action] = value;
		}
	}
}
