// Stand-in for the Heyzap SDK: no ad network. One interstitial is ready at the start; showing it
// prints a line and uses it up. A fetch drops the one held and the new one is ready from the next
// frame.
using System;

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		static int availableFrame;
		public static bool IsAvailable() => availableFrame >= 0 && UnityEngine.Time.frameCount >= availableFrame;
		public static void fetch() { availableFrame = UnityEngine.Time.frameCount + 1; }

		public static void show()
		{
			if (!IsAvailable())
				return;
			Console.WriteLine("Heyzap interstitial shown");
			availableFrame = -1;
		}
	}
}
