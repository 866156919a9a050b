// The game's jobs, played from the menu through the start's scenes as shared/PLAY.md walks them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test rebuilds the game with Host.Reset, runs a command script and then checks the printed
/// lines and the state of objects. The assembly attribute runs the tests one at a time because
/// Console.SetOut and the static Host are shared by all of them.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Each line of the verbatim literal is one command: press, "drag item &gt; target", wait, key,
    /// click, or look. Every ingredient goes onto its placeholder before it goes into the bowl, and
    /// the closing newline ends the last command.
    /// </summary>
    const string ChocolateCake = @"press PLAY_BTN
press ChchoFlvr_BTN
wait 1
drag Wheat Flour > Wheat Flour_
drag Baking Powder > Baking Powder_
drag Sugar > Sugar_
drag Butter > Butter_
drag Vanilla > Vanilla_
drag Salt > Salt_
drag Eggs > Eggs_
drag Wheat Flour > bowl
wait 2
drag Sugar > bowl
wait 2
drag Baking Powder > bowl
wait 2
press EGGs_BTN
wait 3
press Vanilla_BTN
wait 5
drag Salt > bowl
wait 3
press BUTTER_BTN
wait 2
press MACHINE_BTN
wait 5
drag Milk Bottle > Milk Bottle_
drag Chocholate syrup > Chocholate syrup_
drag Milk Bottle > bowl
wait 5
drag Chocholate syrup > bowl
press MACHINE_BTN
wait 6
drag bowl > Baked_Cake
press OVEN_BTN 0
drag Baked_Cake > OVEN
press OVEN_BTN 1
press OVEN_BTN 2
wait 3
press OVEN_BTN 0
drag Baked_Cake > PanPosTOTABLE
wait 5
";

    /// <summary>
    /// There is no press PLAY_BTN here, so this script only works when appended to a cake script
    /// that has already reached the topping choice. The spoon makes three round trips between bowl
    /// (1) and cake_.
    /// </summary>
    const string ChocolateTopping = @"press ChchoFlvr_BTN2
wait 1
drag Sugar (1) > SUGER_ (1)
drag Eggs (1) > Eggs_ (1)
drag Butter (1) > Butter_ (1)
drag Sugar (2) > bowl (1)
wait 2
press EGGs_BTN
wait 3
press BUTTER_BTN
wait 2
press MACHINE_BTN
wait 5
drag Milk Bottle (1) > Milk Bottle_ (1)
drag Chocholate syrup (1) > Eggs_ (1)
drag Milk Bottle (1) > bowl (1)
wait 5
drag Chocholate syrup (1) > bowl (1)
press MACHINE_BTN
wait 5
drag cake_ > SUGER_ (1)
drag Spoon > bowl (1)
drag Spoon > cake_
drag Spoon > bowl (1)
drag Spoon > cake_
drag Spoon > bowl (1)
drag Spoon > cake_
wait 3
";

    /// <summary>
    /// Only the item before "&gt;" is swapped, not the target. For example, "drag Chocholate syrup
    /// &gt; Chocholate syrup_" becomes "drag Essence Jar &gt; Chocholate syrup_", and "press
    /// ChchoFlvr_BTN" becomes "press StrawbrryFlvr_BTN".
    /// </summary>
    static readonly string StrawberryCake = ChocolateCake.Replace("ChchoFlvr_BTN", "StrawbrryFlvr_BTN").Replace("drag Chocholate syrup >", "drag Essence Jar >");
    /// <summary>
    /// The cake script has no "ChchoFlvr_BTN2", so the swap in the line above leaves this button
    /// alone and the topping flavour is changed separately here.
    /// </summary>
    static readonly string StrawberryTopping = ChocolateTopping.Replace("ChchoFlvr_BTN2", "StrawbrryFlvr_BTN2").Replace("drag Chocholate syrup (1) >", "drag Essence Jar (1) >");
    /// <summary>
    /// A chocolate cake with a strawberry topping mixes the flavours, so a test can tell that the
    /// topping stage follows its own choice and not the cake's.
    /// </summary>
    static readonly string ToGarnishing = ChocolateCake + StrawberryTopping;

    /// <summary>Starts the game anew, plays the lines and returns what was printed; no line may
    /// fail, throw or leave an item unmoved.</summary>
    static string Play(string lines)
    {
        // The reset comes before the output is captured, so anything printed while rebuilding the
        // game does not count against the script.
        Host.Reset();
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Run(new StringReader(lines));
        var printed = output.ToString();
        // DoesNotMatch reads the pattern as a regular expression, so the bars are alternatives and
        // any one of the three phrases anywhere in the output fails the test.
        Assert.DoesNotMatch("Exception|can't do|does not move", printed);
        return printed;
    }

    /// <summary>
    /// Matching is by substring, so "LoadScene(0)" also matches "SceneManager.LoadScene(0)".
    /// </summary>
    static void InOrder(string output, params string[] lines)
    {
        var at = 0;
        foreach (var line in lines)
        {
            var found = output.IndexOf(line, at, StringComparison.Ordinal);
            Assert.True(found >= 0, $"\"{line}\" does not follow in:\n{output}");
            // The next search starts just past the previous match, so a line that is listed twice
            // needs two separate occurrences in that order.
            at = found + line.Length;
        }
    }

    /// <summary>
    /// The output is split only on '\n', so a trailing '\r' can remain on a line, but it does not
    /// affect a prefix check.
    /// </summary>
    static int Count(string output, string line) => output.Split('\n').Count(l => l.StartsWith(line, StringComparison.Ordinal));

    /// <summary>An object of the loaded scenes, active or not.</summary>
    static GameObject Any(string name) => Host.Objects.First(o => o.name == name);

    [Fact]
    public void OpeningTheMenuShowsTheIconAndTheBanner()
    {
        // Even an empty script loads scene 0 and runs the menu's start-up.
        var output = Play("");
        InOrder(output, "SceneManager.LoadScene(0)", "CrossPromotion icon: SetActive(True)", "Ad shown: banner");
    }

    [Fact]
    public void MenuLinksOpenThePrivacyPolicyAndTheStorePages()
    {
        var output = Play("press Privacy_Policy\npress Rate_US\npress More\n");
        InOrder(output, "Application.OpenURL(https://example.com/privacy-policy)", "Application.OpenURL(market://details?id=com.example.cake)",
            "Application.OpenURL(market://search?q=pub:Example+Games)");
    }

    [Fact]
    public void EscapeOnTheMenuShowsAnInterstitialAndTheQuitPopup()
    {
        // Escape on the menu plays the click sound first, then the ad, then the popup.
        var output = Play("key Escape\n");
        InOrder(output, "SoundManager: AudioSource.Play(small button)", "Ad shown: interstitial", "Quit popup: SetActive(True)");
    }

    [Fact]
    public void PlayHidesTheIconAndLoadsTheGame()
    {
        var output = Play("press PLAY_BTN\n");
        InOrder(output, "CrossPromotion icon: SetActive(False)", "SceneManager.LoadScene(1)");
        // Loading the game scene lowers the music to 0.3, and the last test checks that it comes
        // back to 1 on the menu.
        Assert.Equal(0.3f, GameObject.Find("MusicManager").GetComponent<AudioSource>().volume);
        Assert.NotNull(GameObject.Find("Select cake"));
    }

    [Fact]
    public void TheCakeStageEndsWithTheToppingChoice()
    {
        var output = Play(ChocolateCake);
        InOrder(output, "Cake: Animation.Play(WheatBoWLAnimation)", "MACHINE button: SetActive(False)", "Cake: Animation.Play(MACHNIE_1Animation)",
            "Cake: Animation.Play(ChocholateBOWLAnimation)", "Cake: Animation.Play(BOWLtoPANAnimation)", "Cake: Animation.Play(PAN_toOvenAnimation)",
            "baked thing 1: SetActive(True)", "Cake: Animation.Play(PANovenTOtableAnimation)", "Cake: SetActive(False)", "Select topping: SetActive(True)");
        // This test expects the Butter button to stay non-interactable once the cake stage is
        // over.
        Assert.False(Any("Butter").GetComponent<Button>().interactable);
    }

    [Fact]
    public void TheToppingStageSpreadsTheToppingAndOpensGarnishing()
    {
        var output = Play(ToGarnishing);
        InOrder(output, "Topping: SetActive(True)", "Topping: Animation.Play(SugerAnimation)", "MACHINE button (1): SetActive(False)",
            "Topping: Animation.Play(MACHNIE_1Animation)",
            "Topping: Animation.Play(Essence_JarBOWLAnimation)", "Topping: Animation.Play(SPOONCAMEAnimation)", "Spoon: Animation.Play()",
            "Topping: SetActive(False)", "Garnishing: SetActive(True)");
        // After the three spoon spreads, the fourth cake layer is expected to be shown and the
        // third hidden.
        Assert.True(Any("cake_ layer 4").GetComponent<Image>().enabled);
        Assert.False(Any("cake_ layer 3").GetComponent<Image>().enabled);
    }

    [Fact]
    public void TheFlavourChoiceReachesBothStages()
    {
        var output = Play(StrawberryCake + ChocolateTopping);
        InOrder(output, "Cake: Animation.Play(Essence_JarBOWLAnimation)", "Cake: Animation.Play(BOWLtoPAN23Animation)",
            "Topping: Animation.Play(ChocholateBOWLAnimation)", "Garnishing: SetActive(True)");
        // The garnishing cake's sprite comes from the strawberry cake, even though the topping
        // here was chocolate.
        Assert.Equal("strawberry 4", Any("Garnishing cake").GetComponent<Image>().sprite.name);
        Assert.Equal("bowl thing 6", Any("bowl thing 6").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void AnItemOnAnotherPlaceholderChangesNothing()
    {
        // Dropping the spoon onto the sugar placeholder must leave its tag and ToppingScript in
        // place.
        Play(ChocolateCake + "press ChchoFlvr_BTN2\nwait 1\ndrag Spoon > SUGER_ (1)\n");
        Assert.Equal("Sugar", GameObject.Find("SUGER_ (1)").tag);
        Assert.NotNull(GameObject.Find("SUGER_ (1)").GetComponent<ToppingScript>());
        // The script has only entered the topping stage, so Eggs (1) has no DragingScript yet.
        Assert.Null(GameObject.Find("Eggs (1)").GetComponent<DragingScript>());
    }

    [Fact]
    public void GarnishingShowsTheEatButtonAndAnAdEightSecondsAfterItOpens()
    {
        var output = Play(ToGarnishing + "wait 6\nlook EatUP button\nwait 1\n");
        // Search only from where garnishing opens, so interstitials shown earlier cannot satisfy
        // the ad check.
        var opened = output.Substring(output.IndexOf("Garnishing: SetActive(True)", StringComparison.Ordinal));
        // The look after the extra six seconds must still find the button inactive, and one more
        // second must bring up both the button and the ad.
        InOrder(opened, "EatUP button: active False", "EatUP button: SetActive(True)", "Ad shown: interstitial");
    }

    [Fact]
    public void GarnishingContainersAndTheBarWrapBothWays()
    {
        var output = Play(ToGarnishing + "press Container_BTNs 3\npress Container_BTNs 13\npress Container_BTNs 17\npress Container_BTNs 19\n" +
            "press Button_BACK\npress Button_fwd\n");
        Assert.NotNull(GameObject.Find("garnish 3"));
        Assert.Null(GameObject.Find("garnish 12"));
        // garnish 12 is inactive but still exists, and it carries sprite 1.
        Assert.Equal("garnish sprite 1", Any("garnish 12").GetComponent<Image>().sprite.name);
        Assert.NotNull(GameObject.Find("garnish 13"));
        Assert.NotNull(GameObject.Find("garnish 15"));
        // Going back from bar 0 shows bar 13, and going forward from bar 13 returns to bar 0.
        InOrder(output, "CONTAINER: Animation.Play(ContainerAnimation)", "bar 0: SetActive(False)", "bar 13: SetActive(True)",
            "bar 13: SetActive(False)", "bar 0: SetActive(True)");
    }

    [Fact]
    public void EatModeBitesWhereTappedUntilItIsTurnedOff()
    {
        // The click before EatUP_BTN bites nothing, and so does the click after the second press
        // turns eat mode off, so exactly one Instantiate is expected.
        var output = Play(ToGarnishing + "click 1 1\npress EatUP_BTN\nclick 5 6\npress EatUP_BTN\nclick 7 8\n");
        InOrder(output, "Replay button: SetActive(True)", "More button: SetActive(False)", "EATsound: AudioSource.Play(bite)", "Instantiate(BITE) at (5, 6, 0)");
        Assert.Equal(1, Count(output, "Instantiate("));
        // The bite clone is parented under BITEPOS.
        Assert.Equal("BITE(Clone)", GameObject.Find("BITEPOS").transform.GetChild(0).gameObject.name);
    }

    [Fact]
    public void GameButtonsPauseResumeMusicAndMore()
    {
        // The look prints the music source's state while the ban sign is showing, and the second
        // Music_BTN press enables the source again.
        var output = Play("press PLAY_BTN\npress Pause_BTN\npress Resume_BTN\npress Music_BTN\nlook MusicManager\npress Music_BTN\npress More_BTN\n");
        InOrder(output, "Pause panel: SetActive(True)", "Ad shown: interstitial", "Pause panel: SetActive(False)", "Music ban sign: SetActive(True)",
            "AudioSource enabled False", "Music ban sign: SetActive(False)", "Application.OpenURL(market://search?q=pub:Example+Games)");
        Assert.True(GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void HomeMenuReplayAndEscapeLeaveTheGameScene()
    {
        var output = Play("press PLAY_BTN\npress Home_BTN\npress PLAY_BTN\npress Menu_BTN\npress PLAY_BTN\npress Replay_BTN\nkey Escape\n");
        // Home and Menu each show an interstitial before going to scene 0. Replay shows one and
        // reloads scene 1, and Escape in the game returns to scene 0.
        InOrder(output, "LoadScene(0)", "LoadScene(1)", "Ad shown: interstitial", "LoadScene(0)", "LoadScene(1)", "Ad shown: interstitial", "LoadScene(0)",
            "LoadScene(1)", "Ad shown: interstitial", "LoadScene(1)", "Ad shown: interstitial", "LoadScene(0)");
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void OneMusicPlayerLivesOnAcrossScenesAndChangeMusicWraps()
    {
        // changeMusic moves from song 1 to song 2 on the first press, and a later press on the
        // menu wraps back to song 1.
        var output = Play("press changeMusic\npress PLAY_BTN\npress Home_BTN\npress changeMusic\npress pauseMusic\nlook MusicManager\npress resumeMusic\n");
        InOrder(output, "MusicManager: AudioSource.Play(song 2)", "LoadScene(1)", "LoadScene(0)", "MusicManager: AudioSource.Play(song 1)", "AudioSource enabled False");
        // Loading scenes again must not duplicate the persistent music and sound players.
        Assert.Equal(1, Host.Objects.Count(o => o.name == "MusicManager"));
        Assert.Equal(1, Host.Objects.Count(o => o.name == "SoundManager"));
        var music = GameObject.Find("MusicManager").GetComponent<AudioSource>();
        Assert.True(music.enabled);
        Assert.Equal(1f, music.volume);
    }
}
