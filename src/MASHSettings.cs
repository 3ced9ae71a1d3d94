using UnityEngine;

public enum Brand
{
	MASH,
	ZensaLioTech,
	Vair,
	Vesper,
	Zappy,
	Tortavik
}

/// <summary>
/// The app's settings for the ad and analytics services and the store. Placeholders until the
/// real ids are filled in for a release.
/// </summary>
public class MASHSettings {

	public static string getFLURRY_API_ANDROID() { return "YOUR_FLURRY_API_KEY_ANDROID"; }
	public static string getFLURRY_API_IOS() { return "YOUR_FLURRY_API_KEY_IOS"; }
	public static string getUNITY_ADS_ANDROID() { return "YOUR_UNITY_ADS_GAME_ID"; }
	public static string getUNITY_PROJECT_ID_ANDROID() { return "YOUR_UNITY_PROJECT_ID"; }
	public static string getAD_UNIT_ID_ANDROID() { return "YOUR_ADMOB_BANNER_UNIT_ID"; }
	public static string getAD_UNIT_ID_INTERSTETIAL_ANDROID() { return "YOUR_ADMOB_INTERSTITIAL_UNIT_ID"; }
	public static Brand getAPPLICATION_UPLOAD_BRAND_ANDROID() { return Brand.MASH; }
	public static string getANDROID_PACKAGE() { return "YOUR_ANDROID_PACKAGE"; }
	public static string getBUNDLE_VERSION() { return "YOUR_BUNDLE_VERSION"; }
	public static string getNAME() { return "YOUR_PRODUCT_NAME"; }
}
