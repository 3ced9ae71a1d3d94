/*
 * Holds the fixed string keys the game shares: dialog item names, a rating dialog id, a first-run
 * flag key, share text, purchase product ids, analytics event names and storage keys for locked
 * content. Every member is a public const string, so callers read them as AppConstants.NAME and
 * each value is compiled into the caller. Nothing here keeps state or runs code.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour {

	/// <summary>
	/// When compared with ==, the match is exact and case-sensitive, so callers must use these
	/// values as written, e.g. "Stickers" with a capital S while the others are lower case.
	/// </summary>
	public const string DIALOG_ITEM_RINGS = "rings";
	public const string DIALOG_ITEM_BRACELETS = "braclets";	
	public const string DIALOG_ITEM_COLOR = "color";
	public const string DIALOG_ITEM_PATTERNS = "patterns";	
	public const string DIALOG_ITEM_STICKERS = "Stickers";
	
	public const string RATING_DIALOG = "rating_dialog";
	
	//In App Pls don't change these values.
	public const string KEY = "YOUR_BILLING_PUBLIC_KEY";
	
	public const string IS_FIRST_TIME = "isFirstTime";
	
	public const string FACEBOOK_TEXT = "Hi Friends !  I am playing this new “Cute Pet Penguin Rescue”  is a free penguins game, where pet penguin “Alvin” and his friends “Max” & “Mr. Big” have injured there selves and now they are waiting for a rescue doctor to approach them. Download now and rescue the arctic animals.!!\nhttps://play.google.com/store/apps/details?id=com.zalvozo.arcticfiasco";
	
	//ForIn app purchases
	public const string STORE_UNLOCK_ALL = "apf_unlock_all";
	/// <summary>
	/// Product ids share one prefix and differ only in their ending; each pairs by constant name
	/// with an event name below, e.g. STORE_UNLOCK_BEAR with FLURRY_UNLOCK_BEAR.
	/// </summary>
	public const string STORE_UNLOCK_IGLOO = "apf_unlock_igloo";
	public const string STORE_UNLOCK_BEAR = "apf_unlock_bear";
	public const string STORE_UNLOCK_STICKERS = "apf_unlock_stickers";
	public const string STORE_UNLOCK_BANDAGES = "apf_unlock_bandages";
	
	//For Flurry Event logging
	public const string FLURRY_STORE = "Store";
	/// <summary>
	/// Event names are free text with spaces and mixed case, unlike the underscore-style ids above.
	/// </summary>
	public const string FLURRY_UNLOCK_ALL =	"All Unlock";
	public const string FLURRY_UNLOCK_IGLOO = "Unlock Igloo";
	public const string FLURRY_UNLOCK_BEAR = "Unlock Bear";
	public const string FLURRY_UNLOCK_STICKERS = "Unlock Stickers";
	public const string FLURRY_UNLOCK_BANDAGES = "Unlock Bandages";
	public const string FLURRY_MOREFUN = "MoreFun";
	public const string FLURRY_CAPTURE = "Capture";
	public const string FLURRY_REPLAY = "Replay";
	public const string FLURRY_FACEBOOK = "facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE = "Zalvozo Page Like";
	public const string FLURRY_HOME = "home";	
	public const string FLURRY_PALLETE = "pallete";	
	public const string FLURRY_RESET = "Reset";
	
	//For Persistant storage
	public const string CHECK_IGLOO_LOCKED = "CHECK_IGLOO_LOCKED";
	public const string CHECK_BEAR_LOCKED = "CHECK_BEAR_LOCKED";
	/// <summary>
	/// This value is only a prefix: "CHECK_BANDAGE_" + 3 + "_LOCKED" builds the same string as
	/// CHECK_BANDAGE_3_LOCKED below.
	/// </summary>
	public const string CHECK_BANDAGE_LOCKED = "CHECK_BANDAGE_";
	
	public const string CHECK_BANDAGE_1_LOCKED = "CHECK_BANDAGE_1_LOCKED";
	public const string CHECK_BANDAGE_2_LOCKED = "CHECK_BANDAGE_2_LOCKED";
	public const string CHECK_BANDAGE_3_LOCKED = "CHECK_BANDAGE_3_LOCKED";
	public const string CHECK_BANDAGE_4_LOCKED = "CHECK_BANDAGE_4_LOCKED";
	public const string CHECK_BANDAGE_5_LOCKED = "CHECK_BANDAGE_5_LOCKED";
	public const string CHECK_BANDAGE_6_LOCKED = "CHECK_BANDAGE_6_LOCKED";	
	public const string CHECK_BANDAGE_7_LOCKED = "CHECK_BANDAGE_7_LOCKED";	
	public const string CHECK_BANDAGE_8_LOCKED = "CHECK_BANDAGE_8_LOCKED";
	public const string CHECK_BANDAGE_9_LOCKED = "CHECK_BANDAGE_9_LOCKED";
	public const string CHECK_BANDAGE_10_LOCKED = "CHECK_BANDAGE_10_LOCKED";
	public const string CHECK_BANDAGE_11_LOCKED = "CHECK_BANDAGE_11_LOCKED";
	public const string CHECK_BANDAGE_12_LOCKED = "CHECK_BANDAGE_12_LOCKED";	
	public const string CHECK_BANDAGE_13_LOCKED = "CHECK_BANDAGE_13_LOCKED";
	public const string CHECK_BANDAGE_14_LOCKED = "CHECK_BANDAGE_14_LOCKED";
	public const string CHECK_BANDAGE_15_LOCKED = "CHECK_BANDAGE_15_LOCKED";
}
