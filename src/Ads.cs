/*
 * Keeps a Google Mobile Ads interstitial loaded and shows it on request. Awake stores the first
 * instance in the static field, initialises the InLocoMedia API and builds one AdRequest. It
 * starts the first load, then subscribes handlers so that a failed load or a closed ad starts
 * another load with the same request. mostraAds shows the ad if one is loaded and otherwise starts
 * a new load.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using InLocoMedia.Api;

public class Ads : MonoBehaviour {

    /// <summary>
    /// Only the first Awake sets this; later copies leave it pointing at the first instance.
    /// </summary>
    public static Ads instance;
    private InterstitialAd MeuInterstitial;
    private AdRequest interstitialRequest;
    private bool mostrarRevmob;


    private string appId = "YOUR_INLOCOMEDIA_APP_ID";
    private string[] developmentDevices = {"Your-Device-ID"};
    private bool logsEnabled = true;

    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }


        //Initializa InLocoMedia Api
        InLocoMediaUnityScript.initInLocoMedia(appId, developmentDevices, logsEnabled);

        MeuInterstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        interstitialRequest = new AdRequest.Builder().Build();
        MeuInterstitial.LoadAd(interstitialRequest);

        MeuInterstitial.OnAdFailedToLoad += new System.EventHandler<AdFailedToLoadEventArgs>(HandleOnAdFailedToLoad);
        MeuInterstitial.OnAdClosed += new System.EventHandler<System.EventArgs>(HandleOnAdClosed);
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MeuInterstitial.LoadAd(interstitialRequest);
    }

    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        Debug.Log("fechou admob");
        MeuInterstitial.LoadAd(interstitialRequest);
    }


    public void mostraAds()
    {
        if (MeuInterstitial.IsLoaded())
        {
            MeuInterstitial.Show();
        }
        else
        {
            MeuInterstitial.LoadAd(interstitialRequest);
        }
    }
}
