/*
 * A finish popup that pauses the application while it exists and unpauses in OnDestroy. Menu loads
 * Menu and resume loads Vybor; both act on press-down, and their click handlers only play a sound.
 * Its back, buttons and label go to the popup layer, with the label one order above the back, and
 * its collider spans the whole world view.
 */
using UnityEngine;

// must be attached to Popup prefab
public class MFinish : MPopup {

	public MLabel label;

	public MButton menuBtn;
	public MButton resumeBtn;
	public MButton replayBtn;

	protected override void InitGui() {
        base.InitGui();
        MApplication.instance.pause = true;

		menuBtn.onClick = delegate (MButton a) {        
            getSound("DownSnd").play();
        };
		menuBtn.onDown = delegate(MButton a) {

			Application.LoadLevel("Menu");
			getSound("UpSnd").play();        
		};
		resumeBtn.onClick = delegate(MButton a) {
            // play the sound
            getSound("DownSnd").play();
        };
        resumeBtn.onDown = delegate (MButton a) {
			// Pause is cleared before Vybor loads.
			MApplication.instance.pause = false;
			Application.LoadLevel("Vybor");
            getSound("UpSnd").play();
        };

        back.renderer.sortingLayerName = "popup";
        menuBtn.GetComponent<Renderer>().sortingLayerName = "popup";
        resumeBtn.GetComponent<Renderer>().sortingLayerName = "popup";

        // the label is drawn right above the back
        var back_order = back.renderer.sortingOrder;
        label.GetComponent<Renderer>().sortingLayerName = back.renderer.sortingLayerName;
        label.GetComponent<Renderer>().sortingOrder = back_order+1;

        GetComponent<BoxCollider2D>().size = new Vector2(MApplication.instance.worldViewArea.width, MApplication.instance.worldViewArea.height);
    }

	void OnDestroy () {
        MApplication.instance.pause = false;
    }
}
