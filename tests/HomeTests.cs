/*
 * Checks Home through Program's scene and frame helpers. The tests look at the static switches,
 * the ad mode, the SDK stub's ad counter and exit flag, and captured console output. The
 * constructor resets all of these before each test.
 */
using System.Reflection;
using com.apptutti.ad;
using UnityEngine;
using Xunit;

// The menu's state is static: one class, so that no two tests run in parallel.
public class HomeTests
{
    readonly SuperSDK sdk = SuperSDK.getInstance();
    readonly System.IO.StringWriter output = new();

    public HomeTests()
    {
        (GlobalValues.music, GlobalValues.sound, AdManager.displayStatus, sdk.exited, sdk.ads) = (true, true, 1, false, 0);
        // Home's private static isShow would otherwise keep its value from the previous test.
        typeof(Home).GetField("isShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // Captures this test's console output for the store link check.
        System.Console.SetOut(output);
    }

    [Theory]
    [InlineData("Music", "mon", "moff")]
    [InlineData("Sound", "soundon", "soundoff")]
    public void Switch_sets_flag_icon_and_audio_both_ways(string button, string on, string off)
    {
        var home = Program.LoadScene();
        var image = button == "Music" ? home.musicImage : home.soundImage;
        // Switches start on, so the first press turns them off and the second turns them back on.
        foreach (var (state, icon) in new[] { (false, off), (true, on) })
        {
            Program.Frame(home, button);
            var flag = button == "Music" ? GlobalValues.music : GlobalValues.sound;
            // The audio object is found by the button's name, Music or Sound.
            Assert.Equal((state, state, icon), (flag, GameObject.Find(button).GetComponent<AudioSource>().enabled, image.sprite.name));
        }
    }

    [Theory]
    [InlineData(false, true, "moff", "soundon")]
    [InlineData(true, false, "mon", "soundoff")]
    public void Menu_opens_with_icons_of_the_switches(bool music, bool sound, string musicIcon, string soundIcon)
    {
        (GlobalValues.music, GlobalValues.sound) = (music, sound);
        // The flags set above must come before the load, since the icons are checked right after
        // Start.
        var home = Program.LoadScene();
        Assert.Equal((musicIcon, soundIcon), (home.musicImage.sprite.name, home.soundImage.sprite.name));
    }

    [Theory]
    [InlineData(0, 0, 0, 0)]
    [InlineData(1, 0, 0, 1)]
    [InlineData(2, 1, 1, 2)]
    [InlineData(3, 1, 2, 3)]
    public void Ads_follow_the_mode(int mode, int afterStart, int afterSetting, int afterCross)
    {
        // Counts are cumulative. Mode 1 shows an ad only on Cross, mode 2 at start and on Cross,
        // and mode 3 at all three steps.
        AdManager.displayStatus = mode;
        var home = Program.LoadScene();
        Assert.Equal(afterStart, sdk.ads);
        home.Setting();
        Assert.Equal((afterSetting, true), (sdk.ads, home.settingPanel.activeSelf));
        home.Cross();
        Assert.Equal((afterCross, false), (sdk.ads, home.settingPanel.activeSelf));
    }

    [Fact]
    public void Back_key_closes_settings_else_shows_an_ad_and_exits()
    {
        var home = Program.LoadScene();
        home.Setting();
        // With the panel open, Escape only closes it; the second press then shows one ad and
        // exits.
        Program.Frame(home, "Escape");
        Assert.Equal((false, false, 0), (home.settingPanel.activeSelf, sdk.exited, sdk.ads));
        Program.Frame(home, "Escape");
        Assert.Equal((true, 1), (sdk.exited, sdk.ads));
    }

    [Fact]
    public void Store_links_open_their_addresses()
    {
        var home = Program.LoadScene();
        home.MoreGames();
        home.rateUs();
        // Expects the developer page to open before the app details page.
        Assert.Matches(@"^open \S+/developer\?id=\S+\nopen \S+/details\?id=", output.ToString());
    }
}
