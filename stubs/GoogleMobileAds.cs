// Stand-in for the Google Mobile Ads plugin's types that the game's ad client interfaces name: empty,
// since no ad is served here.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
