// Stand-in for the AdMob Android plug-in: it shows no ads; it prints each call
// and records it in Log.
using System;
using System.Collections.Generic;

public enum AdMobAndroidAd { phone320x50 }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static readonly List<string> Log = new List<string>();

	static void Record(string what)
	{
		Log.Add(what);
		Console.WriteLine("ads: " + what);
	}

	public static void init(string publisherId)
	{
		Record("init");
	}

	public static void createBanner(string unitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Record("banner created");
	}

	public static void destroyBanner()
	{
		Record("banner destroyed");
	}

	public static void requestInterstital(string unitId)
	{
		Record("interstitial requested");
	}

	public static void displayInterstital()
	{
		Record("interstitial shown");
	}
}
