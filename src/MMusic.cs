using UnityEngine;

public class MMusic : MonoBehaviour {
    /// <summary>
    /// The music volume, which starts from the profile. The AudioSource follows it.
    /// </summary>
    public static float volume = MApplication.instance.profile.musicVolume;

    void Update() {
        audio.volume = volume;
    }
}
