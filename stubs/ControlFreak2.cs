// Stand-in for the Control Freak 2 input plugin: no device; the host presses keys.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		static KeyCode pressedKey;
		static int pressedFrame = -1;

		// Host side: the key is down during the next frame.
		public static void Press(KeyCode key)
		{
			pressedKey = key;
			pressedFrame = Time.frameCount + 1;
		}

		public static bool GetKeyDown(KeyCode key) => key == pressedKey && Time.frameCount == pressedFrame;
	}
}
