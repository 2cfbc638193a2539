/*
 * Plays the menu and demo scenes by pressing their buttons, and checks loading delays, prop
 * rotation, fog, mode saving, audio toggling, the coin shop threshold and the interstitial shown
 * at each scene start. PlayerPrefs and RenderSettings values are set before a load wherever the
 * scene reads them at start.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PlayShowsTheLoadingBoxAndLoadsDemoFiveSecondsLater()
    {
        Load("Menu");
        Player.Press("Play");
        Assert.True(Get<LoadingEffect>("MainMenu").loading);
        Host.Frame();
        Assert.False(Drawn("Play"));
        Assert.True(Drawn("boxStyle"));
        // Loading waits five seconds: at 4.8 the menu is still loaded, and at 5.1 the demo is.
        Host.Run(4.8f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Host.Run(0.3f);
        Assert.Equal("Demo", Application.loadedLevelName);
    }

    [Fact]
    public void PropsTurnFiveDegreesAFrameAndFogHoldsItsStartValue()
    {
        RenderSettings.fog = true;
        Load("Menu");
        // Load runs one frame and this line a second one, so at five degrees a frame each prop has
        // turned 10.
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, 10).ToString(), GameObject.Find("Bottle").transform.rotation.ToString());
        Assert.Equal(new Vector3(0, 10, 0).ToString(), GameObject.Find("Tomato").transform.rotation.ToString());
        // Fog switched off is set back to its start value on the next frame.
        RenderSettings.fog = false;
        Host.Frame();
        Assert.True(RenderSettings.fog);
    }

    [Fact]
    public void FreeModeHuntStopsTheMusicShowsATipAndLoadsTheHunt()
    {
        // Mode starts at 1, so pressing Free Mode is seen to write 0.
        PlayerPrefs.SetInt("mode", 1);
        Load("Demo");
        var music = Get<AudioSource>("MainMenu");
        Assert.True(music.isPlaying);
        Assert.Equal("bgSound", music.clip.name);
        Player.Press("gohuntStyle");
        Player.Press("Free Mode");
        Assert.Equal(0, PlayerPrefs.GetInt("mode"));
        Host.Frame();
        Assert.True(Drawn("freemodetextstyle"));
        Player.Press("huntStyle");
        // Starting the hunt stops the menu music and loads the hunt scene.
        Assert.False(music.isPlaying);
        Assert.Contains(Host.Gui, c => c.Style.name.StartsWith("loadingstyle"));
        Assert.Equal("Mobile Demo Scene", Application.loadedLevelName);
    }

    [Fact]
    public void TimeTrialSavesModeOneRateClicksAndScoreOpensTheLeaderboard()
    {
        Load("Demo");
        var audio = Get<AudioSource>("MainMenu");
        Player.Press("rateStyle");
        Assert.Equal("buttonclick", audio.lastPlayed.name);
        Player.Press("scoreStyle");
        // Social logs one line for the leaderboard request.
        Assert.Equal(1, Logged("Social: leaderboard shown"));
        Player.Press("gohuntStyle");
        Player.Press("Time Trial");
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("mode"));
        Assert.True(Drawn("timetrialtextstyle"));
    }

    [Fact]
    public void TheCornerButtonPausesAndResumesAudioAndItsIconFollows()
    {
        Load("Demo");
        Player.Press("audioOnStyle");
        Assert.True(AudioListener.pause);
        Host.Frame();
        Assert.True(Drawn("audioOffStyle"));
        Player.Press("audioOffStyle");
        Assert.False(AudioListener.pause);
        Host.Frame();
        Assert.True(Drawn("audioOnStyle"));
    }

    [Theory]
    [InlineData(50, true)]
    [InlineData(10000, false)]
    public void WeaponsOpenTheCoinShopOnlyBelowTenThousandCoins(int coins, bool opens)
    {
        PlayerPrefs.SetInt("LoadSaveCoins", coins);
        Load("Demo");
        var shop = Get<shopManager>("Shop");
        foreach (var weapon in new Action[] { shop.weapon1, shop.weapon2, shop.weapon3, shop.weapon4 })
        {
            // The shop is hidden before each weapon so every button is checked on its own; 50
            // coins opens it, while 10000 does not.
            shop.coinshop.SetActive(false);
            weapon();
            Assert.Equal(opens, shop.coinshop.activeSelf);
        }
        Assert.Equal(coins.ToString(), shop.cointextshow.text);
    }

    [Fact]
    public void EachStartOfTheDemoSceneShowsOneInterstitial()
    {
        Load("Demo");
        Host.Run(1);
        // Two loads with a second between them are expected to log two interstitials.
        Load("Demo");
        Assert.Equal(2, Logged("Chartboost: interstitial at Default"));
    }
}
