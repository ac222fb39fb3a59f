// Stand-in for the Heyzap ad SDK: there is no ad network here. fetch reports "available" and show
// reports "show" then "hide" to the display listener, which is kept so a test can report others.
public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	public delegate void AdDisplayListener (string state, string tag);
	public static AdDisplayListener listener;

	public static void start (int flags) {}
	public static void setDisplayListener (AdDisplayListener displayListener) { listener = displayListener; }
}

public static class HZInterstitialAd {
	public static void fetch (string tag) { HeyzapAds.listener("available", tag); }

	public static void show (string tag) {
		HeyzapAds.listener("show", tag);
		HeyzapAds.listener("hide", tag);
	}
}
