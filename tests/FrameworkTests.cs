/*
 * Walks the menu, settings, character choice and pause popup through host commands and reads the
 * results back from the shared world's objects and statics. Some tests change static state
 * (Engine.quit, hasBanner) and put it back before they end, because every test runs in the same
 * world.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The UI framework's jobs: menu, settings, character choice, pause popup, FitSprite.</summary>
public class FrameworkTests {
    [Fact]
    public void MenuButtonsLeadOnAndBackQuits() {
        Assert.Contains("== scene Vybor", Run("load Menu", "click PlayBtn"));
        Assert.Contains("== scene Settings", Run("load Menu", "click SettingsBtn"));
        // MoreBtn makes no scene change; it adds exactly one object named moreGames(Clone).
        Run("load Menu", "click MoreBtn");
        Assert.Equal(1, Count("moreGames(Clone)"));
        Assert.Contains("quit", Run("back"));
        Assert.True(Engine.quit);
        // Engine.quit is static, so it is reset here; otherwise the next test would start in a
        // world that has asked to quit.
        Engine.quit = false;
    }

    [Fact]
    public void SettingsChangeTheVolumesAndKeepThem() {
        // A drag to x 6 gives the sound volume 1; the later drags to x 3.5 and -1 give 0.75 and 0.
        Run("load Settings", "drag SoundSlider 6,2", "drag MusicSlider 6,0");
        Assert.Equal(1, MSound.volume);
        // The first SoundBtn click mutes: volume 0, button alpha 0.5 and slider 0. The second
        // click brings alpha back to 1.
        Run("click SoundBtn");
        Assert.Equal(0, MSound.volume);
        Assert.Equal(0.5f, Get<MButton>("SoundBtn").alpha);
        Assert.Equal(0, Get<MSlider>("SoundSlider").value);
        Run("click SoundBtn");
        Assert.Equal(1, Get<MButton>("SoundBtn").alpha);

        Run("drag SoundSlider 3.5,2", "drag MusicSlider -1,0", "wait 1");
        Assert.Equal(0.75f, MApplication.instance.profile.soundVolume);
        Assert.Equal(0, MMusic.volume);
        Assert.Equal(0, Get<AudioSource>("Music").volume);
        Assert.Equal(0.5f, Get<MButton>("MusicBtn").alpha);
        // The back button's sound is played at the saved sound volume, 0.75.
        Assert.Contains("UpSnd plays at volume 0.75", Run("click BackBtn"));

        // Reopening Settings reads the saved slider values and the dimmed music button back from
        // the profile.
        Run("click SettingsBtn");
        Assert.Equal(0.75f, Get<MSlider>("SoundSlider").value);
        Assert.Equal(0, Get<MSlider>("MusicSlider").value);
        Assert.Equal(0.5f, Get<MButton>("MusicBtn").alpha);
        Assert.Contains("== scene Menu", Run("back"));
    }

    [Fact]
    public void ChosenGirlIsTheOnlyOneInGame1() {
        Run("load Vybor", "click girl1");
        // Clicking a girl asks for the Game scene; Game1 is loaded by hand afterwards to check
        // which girl it shows.
        Assert.Equal("Game", Application.loadedLevelName);
        Run("load Game1");
        Assert.True(Host.Find("girl1").activeSelf);
        Assert.False(Host.Find("girl2").activeSelf);
        Run("load Vybor", "click girl2", "load Game1");
        Assert.False(Host.Find("girl1").activeSelf);
        Assert.True(Host.Find("girl2").activeSelf);

        // Back in Vybor opens a single pause popup. The next back followed by MenuBtn returns to
        // Menu.
        Run("load Vybor", "back");
        Assert.Equal(1, Count("pause(Clone)"));
        Assert.Contains("== scene Menu", Run("back", "click MenuBtn"));
    }

    [Fact]
    public void PausePopupStopsTheSceneUntilClosed() {
        // A stone is dropped first so the bar has a value; it must not change during the 20 paused
        // units.
        Run("load Game", "drag stone1 miska", "click PauseBtn");
        float bar = Get<MSlider>("slider").value;
        Assert.True(MPause.shown);
        Run("wait 20", "click PauseBtn");
        Assert.Equal(bar, Get<MSlider>("slider").value);
        // A second PauseBtn click while the popup is open adds no second popup.
        Assert.Equal(1, Count("pause(Clone)"));

        // Back closes the popup without playing a sound, and after that the bar grows again.
        Assert.DoesNotContain("plays", Run("back"));
        Assert.Equal(0, Count("pause(Clone)"));
        Run("wait 5");
        Assert.True(Get<MSlider>("slider").value > bar);

        Run("click PauseBtn", "click resumeBtn");
        Assert.Equal(0, Count("pause(Clone)"));
        Assert.Contains("== scene Game", Run("click PauseBtn", "click replayBtn"));
        // Replay reloads Game with its level back at 0.
        Assert.Equal(0, Game.Level);
        Assert.Contains("== scene Menu", Run("click PauseBtn", "click menuBtn"));
        Assert.False(MApplication.instance.pause);
    }

    [Fact]
    public void FitSpriteFillsTheWidthAndClearsTheBanner() {
        Run("load Menu");
        // At 1280 by 720 the width fit gives 12.8 × 1280 / 720 / 10 ≈ 2.2756, checked to four
        // decimals.
        Assert.Equal(12.8f * 1280 / 720 / 10, Host.Find("Back").transform.localScale.x, 4);
        Assert.Equal(0, Host.Find("Back").transform.position.y);
        MApplication.instance.hasBanner = true;
        MBanner.height = 100;
        try {
            Run("load Menu");
            // With a 100-pixel banner, Back moves from y 0 to y 0.3125.
            Assert.Equal(0.3125f, Host.Find("Back").transform.position.y, 4);
        } finally {
            // hasBanner is reset even on failure so later Menu loads in the shared world lay out
            // without the banner; MBanner.height stays 100.
            MApplication.instance.hasBanner = false;
        }
    }
}
