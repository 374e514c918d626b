// Stand-ins for the outside assets and services that the game's scripts call; none is this
// project's own code, and none shows anything or reaches a network:
// - UnityStandardAssets.ImageEffects.Bloom: the Standard Assets' bloom image effect, a Behaviour
//   to switch on and off; it renders nothing.
// - EnergyBar: the energy bar asset's bar; it keeps its value and draws nothing.
// - VCThirdPersonController: the third-person controller asset; a Behaviour to switch, it moves nothing.
// - AdColony: the AdColony ad SDK; requests are said on the console, no ad shows and no reward is granted.
// - AndroidNativeFunctions: the Android share plug-in; the share is said on the console.
// - AdmobUnityCBAddCallMaster: the ad caller on the scene's "AddCall" object; the call is said on
//   the console and no ad shows.
// - googlePlusButton: the Google+ sign-in button; nothing of it is called.
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Bloom : MonoBehaviour { }
}

namespace AdColony
{
	public class AdOptions
	{
		public bool ShowPrePopup;
		public bool ShowPostPopup;
	}

	public static class Ads
	{
		static Action<string, bool, string, int> rewardHandlers;

		public static event Action<string, bool, string, int> OnRewardGranted
		{
			add { rewardHandlers += value; Debug.Log("AdColony: reward handler registered"); }
			remove { rewardHandlers -= value; }
		}

		public static void RequestInterstitialAd(string zoneId, AdOptions adOptions)
		{
			Debug.Log("AdColony: interstitial requested for " + zoneId + ", pre-popup " + adOptions.ShowPrePopup + ", post-popup " + adOptions.ShowPostPopup);
		}
	}
}

public class EnergyBar : MonoBehaviour
{
	public int valueCurrent;
}

public class VCThirdPersonController : MonoBehaviour { }

public class googlePlusButton : MonoBehaviour { }

public class AdmobUnityCBAddCallMaster : MonoBehaviour
{
	public void UnityAddColonyAdmobThenChartBoost() { Debug.Log("Ad call: AdColony, then AdMob, then Chartboost"); }
}

public static class AndroidNativeFunctions
{
	public static void ShareText(string text, string subject, string chooser)
	{
		Debug.Log("Share \"" + subject + "\": " + text + " (" + chooser + ")");
	}
}
