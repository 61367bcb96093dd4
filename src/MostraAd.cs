using UnityEngine;

/// <summary>
/// Asks the Ads singleton for an interstitial when its scene starts.
/// </summary>
public class MostraAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Ads.instance.mostraAds();
	}
	
}
