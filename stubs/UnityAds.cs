// Stand-in for Unity Ads (namespace UnityEngine.Advertisements): no ad network. One ad is ready at
// the start; showing it prints a line and uses it up, Load (for hosts) makes one ready again.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready = true;
		public static bool IsReady() => ready;
		public static void Load() { ready = true; }

		public static void Show()
		{
			if (ready)
				Console.WriteLine("Unity ad shown");
			ready = false;
		}
	}
}
