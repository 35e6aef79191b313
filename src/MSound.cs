using UnityEngine;

public class MSound : MonoBehaviour {
    /// <summary>
    /// The volume of every sound, which starts from the profile.
    /// </summary>
    public static float volume = MApplication.instance.profile.soundVolume;

    public void play() {
        audio.volume = volume;
        audio.Play();
    }
}
