/*
 * Drives the program through Program.Step one input line at a time and checks the text each frame
 * prints. Play resets the statics that survive scene loads and earlier tests, queues main, and
 * returns one output per line. InGame prepends the three lines that reach the casual game and
 * drops their outputs. A scene load takes effect only at the start of the next frame, so most
 * tests put an empty line after a click that changes scene.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    // Opens main afresh, resetting the statics that outlive a scene; gives each line's frame output.
    static string[] Play(params string[] lines)
    {
        detectClicks.firstLoad = true;
        detectClicks.timeGame = false;
        Time.time = 0;
        BannerView.shown = null;
        SceneManager.LoadSceneAsync("main");
        return lines.Select(Program.Step).ToArray();
    }

    /// <summary>
    /// Frames 0 to 2 tap, pick casual mode and let the game build. Slicing from 3 keeps only the
    /// given lines' frames.
    /// </summary>
    static string[] InGame(params string[] lines) => Play(["click tap", "click noTime", "", .. lines])[3..];

    [Fact]
    public void TitleFadesUntilTapShowsMenu()
    {
        var f = Play("wait 1.5", "click noTime", "click tap", "wait 0.3");
        Assert.Contains("tapToPlay \"Tap to play\" alpha 0.5", f[0]);
        Assert.DoesNotContain("noTime", f[1]);
        Assert.Contains("background sprite spr alpha 0.5", f[2]);
        Assert.Contains("noTime", f[2]);
        // The newline makes the match exact; without it, "alpha 0" would also match "alpha 0.5".
        Assert.Contains("tapToPlay \"Tap to play\" alpha 0\n", f[3]);
    }

    [Fact]
    public void LanguageSwitchesByLabel()
    {
        var f = Play("click tap", "click Language", "click Language");
        Assert.Contains("\"Casual playing\" alpha 1\n  Time \"Playing for time\" alpha 1\n  Language \"En\"", f[1]);
        Assert.Contains("LanguageRuEn En", f[1]);
        Assert.Contains("\"Игра\" alpha 1\n  Time \"Игра на время\" alpha 1\n  Language \"Ru\"", f[2]);
        Assert.Contains("LanguageRuEn Ru", f[2]);
        // This forces a label that is neither Ru nor En. The next click expects the Russian texts
        // while this label stays De.
        SceneManager.objects.Find(o => o.name == "Language label").GetComponent<Text>().text = "De";
        Assert.Contains("\"Игра\" alpha 1\n  Time \"Игра на время\" alpha 1\n  Language \"De\"", Program.Step("click Language"));
    }

    [Fact]
    public void CasualStartOpensGame()
    {
        var f = Play("click tap", "click noTime", "");
        Assert.Contains("Loading \"Loading\" alpha 1", f[1]);
        Assert.StartsWith("game", f[2]);
        Assert.Contains("timeGame False", f[2]);
    }

    [Fact]
    public void TimedStartOpensGame()
    {
        var f = Play("click tap", "click Time", "", "key Escape", "", "click noTime", "");
        Assert.StartsWith("game", f[2]);
        Assert.Contains("timeGame True", f[2]);
        Assert.Contains("timeGame False", f[6]);
    }

    [Fact]
    public void ZoomButtonsScaleMapAndPositionWithinBounds()
    {
        var f = InGame("click Zoom", "click Zoom", "click Rezoom", "click Rezoom", "click Rezoom", "click Rezoom");
        Assert.Contains("scale 2 at 200,100", f[1]);
        Assert.Contains("scale 1 at 100,50", f[2]);
        Assert.Contains("scale 0.25 at 25,12.5", f[5]);
    }

    [Fact]
    public void PinchScalesBySpacingWithinClamps()
    {
        // In frame 1 the moving finger was 120 - 20 = 100 from the still one and is now 120 away,
        // giving scale 1.2. The next pairs go from 100 to 300 and from 100 to 5, and expect the
        // caps 3 and 0.25.
        var f = InGame("touch 120 0 20 0", "touch 0 0 0 0 120 0 20 0", "touch 0 0 0 0 300 0 200 0", "touch 0 0 0 0 5 0 -95 0");
        Assert.Contains("scale 1 at", f[0]);
        Assert.Contains("scale 1.2 at", f[1]);
        Assert.Contains("scale 3 at", f[2]);
        Assert.Contains("scale 0.25 at", f[3]);
    }

    [Fact]
    public void BackKeyOpensMenuInRussian()
    {
        var f = Play("click tap", "click Language", "click noTime", "", "key Escape", "");
        Assert.StartsWith("main", f[5]);
        Assert.Contains("noTime \"Игра\"", f[5]);
        Assert.Contains("firstLoad False timeGame False LanguageRuEn Ru", f[5]);
    }

    [Fact]
    public void MainLoadsTopBanner()
    {
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID Top", Play("")[0]);
    }
}
