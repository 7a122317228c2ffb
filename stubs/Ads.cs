// Stand-ins for the ad plug-ins (Chartboost, StartApp, DirectTap, Exchanger): no ad service can be had here,
// so they show nothing; each call prints its name so that the host sees it reached them.
using UnityEngine;

namespace Chartboost
{
	public class CBBinding
	{
		public static void ShowAdMobInterstitial() { Debug.Log("Chartboost.CBBinding.ShowAdMobInterstitial()"); }

		public static void showInterstitial(string location) { Debug.Log("Chartboost.CBBinding.showInterstitial(" + location + ")"); }

		public static void ShowLeadboldAlert() { Debug.Log("Chartboost.CBBinding.ShowLeadboldAlert()"); }
	}
}

namespace StartApp
{
	public class StartAppWrapper
	{
		public static void showAd() { Debug.Log("StartApp.StartAppWrapper.showAd()"); }
	}
}

public class DirectTapPluginAndroid
{
	public class Icon
	{
		public static void Dismiss() { Debug.Log("DirectTapPluginAndroid.Icon.Dismiss()"); }
	}
}

public class ExchangerPluginAndroid
{
	public static void ShowFullScreen(bool a, bool b) { Debug.Log("ExchangerPluginAndroid.ShowFullScreen(" + a + ", " + b + ")"); }
}
