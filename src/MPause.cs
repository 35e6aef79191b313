/*
 * A pause popup that sets the static shown flag and pauses the application on init, then clears
 * both in OnDestroy. The game scenes' showPause checks that flag, so only one popup opens at a
 * time. Menu loads Menu, resume and the back key destroy the popup, and replay reloads the current
 * scene. Each button plays one sound on press and another on click.
 */
using UnityEngine;

// must be attached to Popup prefab
public class MPause : MScene {

	public MUIComponent label;

	public MButton menuBtn;
	public MButton resumeBtn;
	public MButton replayBtn;

    public static bool shown = false;

	protected override void InitGui() {
        base.InitGui();
        shown = true;
        MApplication.instance.pause = true;

        menuBtn.onDown = delegate (MButton a) {        
            getSound("DownSnd").play();
        };
        menuBtn.onClick = delegate (MButton a) {        
			getSound("UpSnd").play();
			Application.LoadLevel("Menu");
        };
        resumeBtn.onDown = delegate (MButton a) {
            // play the sound
            getSound("DownSnd").play();
        };
        resumeBtn.onClick = delegate (MButton a) {
            // play the sound
            getSound("UpSnd").play();

            // Destroying the popup runs OnDestroy, which resets shown and unpauses.
            Destroy(gameObject);
        };
        replayBtn.onDown = delegate (MButton a) {
            // play the sound
            getSound("DownSnd").play();
        };
        replayBtn.onClick = delegate (MButton a) {
            // play the sound
            getSound("UpSnd").play();

            // Loading a level destroys this popup as well, so OnDestroy still resets the flags.
            Application.LoadLevel(Application.loadedLevelName);
        };

        label.GetComponent<MLabel>().text = Localization.getText("pause");

        // the label is drawn right above the back
        back.renderer.sortingLayerName = "popup";
        var backOrder = back.renderer.sortingOrder;
        label.GetComponent<Renderer>().sortingLayerName = back.renderer.sortingLayerName;
        label.GetComponent<Renderer>().sortingOrder = backOrder+1;

        menuBtn.GetComponent<Renderer>().sortingLayerName = "popup";
        resumeBtn.GetComponent<Renderer>().sortingLayerName = "popup";
        replayBtn.GetComponent<Renderer>().sortingLayerName = "popup";

        // Sizes the collider to the full world view.
        GetComponent<BoxCollider2D>().size = new Vector2(MApplication.instance.worldViewArea.width, MApplication.instance.worldViewArea.height);
    }

	void OnDestroy () {
        shown = false;
        MApplication.instance.pause = false;
    }

    protected override void OnBackClick() {
        base.OnBackClick();
        Destroy(gameObject);
    }
}
