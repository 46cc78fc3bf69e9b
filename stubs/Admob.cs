// Stand-in for the AdMob plugin (namespace admob): no ad network. It keeps the banners shown by
// name and one interstitial, ready at the start, and prints what would show. A load drops the
// interstitial held and the new one is ready from the next frame.
using System;
using System.Collections.Generic;

namespace admob
{
	public class AdSize
	{
		public int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
		public static AdSize Banner = new AdSize(320, 50);
		public static AdSize MediumRectangle = new AdSize(300, 250);
	}

	public static class AdPosition
	{
		public const int TOP_LEFT = 1, TOP_CENTER = 2, TOP_RIGHT = 3, BOTTOM_LEFT = 4, BOTTOM_RIGHT = 6;
	}

	public class Admob
	{
		static Admob instance = new Admob();
		public HashSet<string> banners = new HashSet<string>();
		int interstitialFrame;

		public static Admob Instance() => instance;

		public void showBannerRelative(AdSize size, int position, int marginY, string name)
		{
			banners.Add(name);
			Console.WriteLine($"AdMob banner {name} {size.width}x{size.height} shown");
		}

		public void removeBanner(string name) { banners.Remove(name); }

		public void showNativeBannerRelative(AdSize size, int position, int marginY, string unitId, string name)
		{
			banners.Add(name);
			Console.WriteLine($"AdMob native banner {name} {size.width}x{size.height} shown");
		}

		public void removeNativeBanner(string name) { banners.Remove(name); }
		public bool isInterstitialReady() => interstitialFrame >= 0 && UnityEngine.Time.frameCount >= interstitialFrame;
		public void loadInterstitial() { interstitialFrame = UnityEngine.Time.frameCount + 1; }

		public void showInterstitial()
		{
			if (!isInterstitialReady())
				return;
			Console.WriteLine("AdMob interstitial shown");
			interstitialFrame = -1;
		}
	}
}
