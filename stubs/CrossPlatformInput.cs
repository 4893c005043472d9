// Stand-in for the Standard Assets' cross-platform input: virtual buttons held in memory, pressed and
// released by the on-screen buttons (SetButtonDown / SetButtonUp).
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager {
		static HashSet<string> held = new HashSet<string> ();
		public static bool GetButton (string name) => held.Contains (name);
		public static void SetButtonDown (string name) { held.Add (name); }
		public static void SetButtonUp (string name) { held.Remove (name); }
	}
}
