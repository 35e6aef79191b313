using UnityEngine;

public class MApplication {
    public static MApplication instance = new MApplication();

    public Profile profile = new Profile();
    public bool hasBanner = false;
    public int currentLevel;

    /// <summary>
    /// Pausing stops the game's time, so FixedUpdate stops too.
    /// </summary>
    public bool pause {
        get {
            return Time.timeScale == 0;
        }
        set {
            Time.timeScale = value ? 0 : 1;
        }
    }

    /// <summary>
    /// The camera's view in world units, less the banner at the bottom when one is shown.
    /// </summary>
    public Rect worldViewArea {
        get {
            Camera camera = Camera.main;
            float height = camera.orthographicSize * 2;
            float width = height * Screen.width / Screen.height;
            float banner = hasBanner ? MBanner.height / 160f : 0;
            return new Rect(camera.transform.position.x - width / 2, camera.transform.position.y - height / 2 + banner, width, height - banner);
        }
    }
}
