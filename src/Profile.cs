using UnityEngine;

/// <summary>
/// The player's settings and progress, kept in PlayerPrefs.
/// </summary>
public class Profile {
    public float soundVolume {
        get {
            return PlayerPrefs.GetFloat("soundVolume", 1);
        }
        set {
            PlayerPrefs.SetFloat("soundVolume", value);
        }
    }

    public float musicVolume {
        get {
            return PlayerPrefs.GetFloat("musicVolume", 1);
        }
        set {
            PlayerPrefs.SetFloat("musicVolume", value);
        }
    }

    public int maxLevels {
        get {
            return PlayerPrefs.GetInt("maxLevels", 0);
        }
        set {
            PlayerPrefs.SetInt("maxLevels", value);
        }
    }

    public void setStars(int level, int stars) {
        PlayerPrefs.SetInt("stars" + level, stars);
    }
}
