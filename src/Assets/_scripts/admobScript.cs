/*
 * When the "hasAds" preference is missing or 1, AdMob is initialized at start, a 320x50 banner is
 * placed at the bottom center and an interstitial is requested.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class admobScript : MonoBehaviour {
	public admobScript() {
	}
	public virtual void Start() {
		if(PlayerPrefs.GetInt("hasAds", 1) == 1) {
			AdMobAndroid.init("YOUR_ADMOB_BANNER_UNIT_ID");
			AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter);
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}
	public virtual void Main() {
	}
}
