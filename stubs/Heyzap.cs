// Stand-in for the Heyzap SDK: no ad network. One interstitial is ready at the start; showing it
// prints a line and uses it up, fetching makes one ready again.
using System;

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		static bool available = true;
		public static bool IsAvailable() => available;
		public static void fetch() { available = true; }

		public static void show()
		{
			if (available)
				Console.WriteLine("Heyzap interstitial shown");
			available = false;
		}
	}
}
