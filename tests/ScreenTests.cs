/*
 * Checks standalone screen components by running Engine frames with given delta times. Each test
 * starts from Engine.Reset, directly or through a helper. The tests cover the Fail screen's
 * delayed restart button, a pressed button hidden for a set time, ad start-up and interstitial
 * reloads counted on static stub fields, URL opening, and localized text filled with arguments.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using InLocoMedia.Api;
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void FailScreenSetsTheRestartButtonTwoSecondsAfterItStarts()
    {
        Engine.Reset();
        GameObject shown = new GameObject("Restart"), hidden = new GameObject("Restart1");
        // The shown button starts inactive so its switch on is visible. With escondeOuMostra true,
        // FailAfterSeconds activates its button, while FailAfterSeconds1 deactivates its own.
        shown.SetActive(false);
        FailAfterSeconds show = new GameObject("FailAfterSeconds").AddComponent<FailAfterSeconds>();
        show.recomecarButton = shown;
        show.escondeOuMostra = true;
        new GameObject("FailAfterSeconds1").AddComponent<FailAfterSeconds1>().recomecarButton = hidden;
        // The zero-length frame lets both components start before time passes; 1.9 s plus the
        // later 0.1 s lands exactly on the 2 s boundary.
        Engine.Frame(0);
        Engine.Frame(1.9f);
        Assert.False(shown.activeSelf);
        Assert.True(hidden.activeSelf);
        Engine.Frame(0.1f);
        Assert.True(shown.activeSelf);
        Assert.False(hidden.activeSelf);
    }

    [Fact]
    public void PressHidesTheButtonForItsTime()
    {
        Engine.Reset();
        ClickPlay play = new GameObject("Play").AddComponent<ClickPlay>();
        // The button hides its own GameObject. With tempoParaVoltarBt at 3, it is still off at 2.9
        // s and back on at 3.0 s.
        play.meuBotao = play.gameObject;
        play.tempoParaVoltarBt = 3;
        play.Press();
        Engine.Frame(2.9f);
        Assert.False(play.meuBotao.activeSelf);
        Engine.Frame(0.1f);
        Assert.True(play.meuBotao.activeSelf);
    }

    /// <summary>
    /// Builds a reset scene holding Ads and MostraAd with the show counter at zero, then runs one
    /// frame so both come up; that frame alone accounts for one show.
    /// </summary>
    static void AdsScene()
    {
        Engine.Reset();
        InterstitialAd.shown = 0;
        new GameObject("Ads").AddComponent<Ads>();
        new GameObject("MostraAd").AddComponent<MostraAd>();
        Engine.Frame(0);
    }

    [Fact]
    public void WakingStartsInLocoMediaAndTheSceneShowsTheInterstitial()
    {
        // started is cleared before the scene is built, so the assert proves that the scene's
        // start-up set it.
        InLocoMediaUnityScript.started = false;
        AdsScene();
        Assert.True(InLocoMediaUnityScript.started);
        Assert.Equal(1, InterstitialAd.shown);
    }

    [Fact]
    public void AnAdNotLoadedLoadsForTheNextCallAndClosedOrFailedLoadsLoadAgain()
    {
        AdsScene();
        // After the scene's own show the ad is no longer loaded, so this call only requests a load
        // and the count stays 1; the next call then shows it.
        Ads.instance.mostraAds();
        Assert.Equal(1, InterstitialAd.shown);
        Ads.instance.mostraAds();
        Assert.Equal(2, InterstitialAd.shown);

        // Closing the interstitial starts a fresh load, so the next call shows at once: 3.
        InterstitialAd.Close();
        Ads.instance.mostraAds();
        Assert.Equal(3, InterstitialAd.shown);

        // With the next load set to fail, the close's load fails and another load is expected, so
        // the call still shows: 4.
        InterstitialAd.failNextLoad = true;
        InterstitialAd.Close();
        Ads.instance.mostraAds();
        Assert.Equal(4, InterstitialAd.shown);
    }

    [Fact]
    public void AbrirURLHandsTheLinkToThePlatform()
    {
        Engine.Reset();
        new GameObject("Link").AddComponent<UrlOpens>().abrirURL("https://example.com/quiz");
        Assert.Equal("https://example.com/quiz", Application.lastOpenedURL);
    }

    /// <summary>
    /// Builds a label with English and Portugues translations of Score. It sets argument index 1 to
    /// 3 and index 0 to 7, so {0} is filled with 7 and {1} with 3.
    /// </summary>
    static Text Label(string text, string phrase)
    {
        Engine.Reset();
        LeanLocalization.Phrases["Score"] = new List<LeanTranslation>
        {
            new LeanTranslation { Language = "English", Text = "Score: {0} of {1}" },
            new LeanTranslation { Language = "Portugues", Text = "Pontos: {0} de {1}" },
        };
        GameObject label = new GameObject("Label");
        label.AddComponent<Text>().text = text;
        LeanLocalizedTextArgs args = label.AddComponent<LeanLocalizedTextArgs>();
        args.PhraseName = phrase;
        // The frame brings the component up before SetArg, so text is what it holds at that point.
        Engine.Frame(0);
        args.SetArg(3, 1);
        args.SetArg(7, 0);
        return label.GetComponent<Text>();
    }

    [Fact]
    public void SetArgShowsTheCurrentLanguagesTranslationFilled()
    {
        LeanLocalization.CurrentLanguage = "Portugues";
        Assert.Equal("Pontos: 7 de 3", Label("", "Score").text);
    }

    [Fact]
    public void WithNoTranslationTheTextAtWakeIsFilled()
    {
        // Deutsch has no translation, so the label's own text is the template: {0} points, {1}
        // left becomes 7 points, 3 left.
        LeanLocalization.CurrentLanguage = "Deutsch";
        Assert.Equal("7 points, 3 left", Label("{0} points, {1} left", "Score").text);
    }
}
