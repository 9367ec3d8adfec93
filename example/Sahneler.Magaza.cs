using UnityEngine;
using UnityEngine.UI;

/// <summary>The real-money store, rewarded video and sharing (jobs K1-K3).</summary>
public static partial class Sahneler
{
	static void KurMagaza()
	{
		Nesne("AdMediation", Arayuz, typeof(RectTransform)).AddComponent<SELDENOAdMediationManager>();
		Nesne("IAPManager", Arayuz, typeof(RectTransform)).AddComponent<MMDEIAPManager>();
	}
}
