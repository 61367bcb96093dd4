// Stand-in for the Google Mobile Ads SDK (AdMob), which can't be had here. No network: a load fills at once, unless
// the host has made the next one fail; Show shows a loaded ad once; Close stands for the person closing it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class InterstitialAd
    {
        public static int shown;
        public static bool failNextLoad;
        static InterstitialAd showing;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = !failNextLoad;
            if (failNextLoad)
            {
                failNextLoad = false;
                if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs());
            }
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            shown++;
            showing = this;
            Console.WriteLine("Interstitial ad shown");
        }

        public static void Close()
        {
            InterstitialAd ad = showing;
            showing = null;
            if (ad != null && ad.OnAdClosed != null) ad.OnAdClosed(ad, EventArgs.Empty);
        }
    }
}
