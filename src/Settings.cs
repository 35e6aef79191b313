/*
 * Builds the settings screen, where toggle buttons and sliders for sound and music all write the
 * same volume values. Each handler updates the saved profile, the live MSound or MMusic volume and
 * the paired control, so button dimming and slider position stay in step.
 */
using UnityEngine;

public class Settings : MScene {
    protected override void InitGui() {
        base.InitGui();
        MButton sbtn = getButton("SoundBtn");
        MButton mbtn = getButton("MusicBtn");

        MSlider mslider = getSlider("MusicSlider");
        MSlider sslider = getSlider("SoundSlider");

        // A button is drawn at half alpha only while its volume is exactly 0.
        sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
        mbtn.alpha = MMusic.volume == 0 ? 0.5f : 1;
        mslider.value = MMusic.volume;
        sslider.value = MSound.volume;

        sbtn.onClick = delegate(MButton a) {
            // The toggle sends any non-zero volume to 0 and 0 to full, e.g. 0.4 becomes 0 and a
            // second click gives 1.
            float vol = MSound.volume == 0 ? 1 : 0;
            // Writing both the profile and the live volume keeps the stored setting and the
            // current sound in step.
            MApplication.instance.profile.soundVolume = vol;
            MSound.volume = vol;
            sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
            // Moves the slider to match the toggled value.
            sslider.value = MSound.volume;
            getSound("UpSnd").play();
        };
        sbtn.onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        mbtn.onClick = delegate(MButton a) {
            float vol = MMusic.volume == 0 ? 1 : 0;
            MApplication.instance.profile.musicVolume = vol;
            MMusic.volume = vol;
            mbtn.alpha = MMusic.volume == 0 ? 0.5f : 1;
            mslider.value = MMusic.volume;
            getSound("UpSnd").play();
        };
        mbtn.onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };

        getButton("BackBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Application.LoadLevel("Menu");
        };
        getButton("BackBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };

        mslider.onUpdate = delegate(MSlider a) {
            // Dragging sets any value directly; the button alpha only reflects whether it reached
            // 0.
            float vol = mslider.value;            
            MApplication.instance.profile.musicVolume = vol;
            MMusic.volume = vol;
            mbtn.alpha = MMusic.volume == 0 ? 0.5f : 1;
        };
        sslider.onUpdate = delegate(MSlider a) {
            float vol = sslider.value;
            MApplication.instance.profile.soundVolume = vol;
            MSound.volume = vol;
            sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
        };
        distribToLayer();
    }

    protected override void OnBackClick() {
        // Hardware back returns to Menu, like BackBtn but without a sound.
        base.OnBackClick();
        Application.LoadLevel("Menu");
    }
}
