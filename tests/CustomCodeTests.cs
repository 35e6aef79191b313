/*
 * Sets the host platform to Android and checks the log for the event calls written on a scene
 * change, on pause and resume by back, and on going inactive. The finally block puts LinuxPlayer
 * back, and the test then checks that no such call is logged and that reloading Menu leaves
 * exactly one CustomResourcesManager.
 */
using UnityEngine;
using Xunit;
using static Play;

public class CustomCodeTests {
    [Fact]
    public void AndroidBridgeHearsSceneAndPauseEvents() {
        Run("load Menu", "platform Android");
        try {
            string log = Run("click PlayBtn", "wait 2");
            Assert.Contains("com.am.events.Event.showInterstitial", log);
            Assert.Contains("com.am.events.Event.newSceneEvent", log);
            // Loading Vybor directly writes no newSceneEvent, unlike reaching a scene by PlayBtn.
            Assert.DoesNotContain("newSceneEvent", Run("load Vybor", "wait 5"));
            Assert.Contains("com.am.events.Event.pauseSceneEvent", Run("back", "wait 1"));
            Assert.Contains("com.am.events.Event.resumeSceneEvent", Run("back", "wait 1"));
            Assert.Contains("com.am.events.Event.applicationInactiveEvent", Run("inactive"));
        } finally {
            // Platform is a static field of the one shared engine world, so it is restored even
            // when an assertion fails, keeping later tests off the Android path.
            Run("platform LinuxPlayer");
        }
        Assert.DoesNotContain("com.am.events", Run("inactive"));
        Run("load Menu", "wait 1");
        Assert.Equal(1, Count("CustomResourcesManager"));
    }
}
