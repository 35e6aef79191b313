/*
 * Plays each game scene in turn (stones, oil and cream, hand massage, hot stones, shower and
 * towel) through host commands. Each test checks the scene's level, sounds and visible objects,
 * then that NextBtn or the finish popup leads to the next scene. Press and Release are called
 * directly where a hold has to last across waits.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The game scenes from the stones to the finish popup.</summary>
public class SceneTests {
    [Fact]
    public void StonesIntoTheBowlFillTheBar() {
        // A drop at 5,3, away from the bowl, leaves stone1 at (-8, -4, -0.5) and the level at 0.
        Run("load Game", "drag stone1 5,3");
        Assert.Equal(new Vector3(-8, -4, -0.5f), Host.Find("stone1").transform.position);
        Assert.Equal(0, Game.Level);
        // Five stones in the bowl bring the level to 0.5, and the last one sits at the bowl's x.
        for (int i = 1; i <= 5; i++) Run("drag stone" + i + " miska");
        Assert.Equal(0.5f, Game.Level);
        Assert.Equal(Host.Find("miska").transform.position.x, Host.Find("stone5").transform.position.x);
        // While waiting, the indicator shows, turns (nonzero z angle) and enables BulkSnd; after
        // wait 600 it is hidden again.
        Run("wait 5");
        Assert.True(Shown("waiting"));
        Assert.True(Get<AudioSource>("BulkSnd").enabled);
        Assert.NotEqual(0, Host.Find("waiting").transform.eulerAngles.z);
        Run("wait 600");
        Assert.False(Shown("waiting"));
        Assert.Contains("== scene Game1", Run("click NextBtn"));
    }

    [Fact]
    public void OilThenCreamFillTheBar() {
        Run("load Game1", "click oil");
        Assert.True(Shown("oilLayer"));
        // The cream stays unclickable until the oil has been worked in and the oil layer has faded
        // below alpha 0.01.
        Assert.False(Get<BoxCollider2D>("cream").enabled);
        Run("stroke Hand 0 10 200");
        Assert.False(Shown("oil"));
        Assert.Equal(0, Get<MSprite>("oilLayer2").alpha);
        Run("wait 160");
        Assert.True(Get<MSprite>("oilLayer").alpha < 0.01f);
        Assert.True(Get<BoxCollider2D>("cream").enabled);

        Run("click cream", "stroke Hand 0 10 200", "wait 160");
        Assert.False(Shown("cream"));
        // Level is checked with at least 1 rather than an exact value, and NextBtn appears once it
        // is reached.
        Assert.True(Game1.Level >= 1);
        Assert.True(Host.Find("NextBtn").activeSelf);
        Assert.Contains("== scene Game2", Run("click NextBtn"));
    }

    [Fact]
    public void HandMassageGoesThroughFourSteps() {
        Run("load Game2");
        Assert.Equal(1, Game2.step);
        Run("stroke body 5 10 12", "wait 1");
        Assert.True(Hands.speed > 0);
        Assert.True(Get<Animator>("hand1").speed > 0);
        Assert.True(Shown("hand1"));
        Assert.False(Shown("arrow11"));
        for (int step = 2; step <= 4; step++) {
            // Each stroke may or may not move the step on, so strokes repeat until the step is
            // reached, capped at 100 so a stuck step fails the assertion instead of looping
            // forever.
            for (int i = 0; i < 100 && Game2.step < step; i++) Run("stroke body 5 10 12");
            Assert.True(Shown("arrow" + step + "1") && Shown("arrow" + step + "2"));
            Run("wait 1");
            // After wait 1 the new step's hand is shown and the previous step's hand is hidden.
            Assert.True(Shown("hand" + step) && !Shown("hand" + (step - 1)));
        }
        for (int i = 0; i < 100 && !Host.Find("NextBtn").activeSelf; i++) Run("stroke body 5 10 12");
        Assert.True(Game2.lvl >= 0.2f);
        Assert.Contains("== scene Game5", Run("click NextBtn"));
    }

    [Fact]
    public void HotStonesGoOntoTheZonesInTurn() {
        // Zone2 is out of turn, so stone1 stays at (-6, -4, -0.5) and the current zone is still 1.
        // The drop on zone1 snaps the stone onto the zone, plays StSnd and moves the turn to 2.
        Run("load Game5", "drag stone1 zone2");
        Assert.Equal(new Vector3(-6, -4, -0.5f), Host.Find("stone1").transform.position);
        Assert.Equal(1, StoneLastScr.CurrentZone);
        Assert.Contains("StSnd plays", Run("drag stone1 zone1"));
        Assert.Equal(Host.Find("zone1").transform.position, Host.Find("stone1").transform.position);
        Assert.Equal(2, StoneLastScr.CurrentZone);
        Assert.True(StoneLastScr.IsDraggable);
        Run("drag stone2 zone2", "drag stone3 zone3");
        // Three placed stones do not finish the scene; the fourth sets the level to 1.
        Assert.False(Host.Find("NextBtn").activeSelf);
        Run("drag stone4 zone4");
        Assert.Equal(1, Game5.Level);
        Assert.Contains("== scene Game6", Run("click NextBtn"));
    }

    [Fact]
    public void ShowerAndTowelEndWithTheFinishPopup() {
        Run("load Game6");
        // Press without Release keeps the towel held across the wait, so TowSnd is enabled only
        // while held.
        Host.Press(Host.Point("towel"));
        Run("wait 2");
        Assert.True(Get<AudioSource>("TowSnd").enabled);
        Host.Release();
        Assert.False(Get<AudioSource>("TowSnd").enabled);

        Host.Press(Host.Point("shower1"));
        Run("wait 100");
        Assert.True(Shown("water"));
        Assert.True(Get<AudioSource>("ShSnd").enabled);
        Host.Release();
        Assert.False(Shown("water"));
        // Water and sound alone bring no finish popup; the drag below does.
        Assert.Equal(0, Count("finish(Clone)"));

        Run("drag shower1 0,0 150", "wait 2");
        Assert.Equal(Localization.getText("win"), Get<MLabel>("label").text);
        int unlocked = MApplication.instance.profile.maxLevels;
        Assert.Contains("== scene Menu", Run("click menuBtn"));
        // A second finish with a longer drag leaves maxLevels as it was after the first.
        Run("load Game6", "drag shower1 0,0 250", "wait 2");
        Assert.Equal(unlocked, MApplication.instance.profile.maxLevels);
        Assert.Contains("== scene Vybor", Run("click resumeBtn"));
    }
}
