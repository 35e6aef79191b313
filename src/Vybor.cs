using UnityEngine;

public class Vybor : MScene {
    public GameObject pause;
    public GameObject finish;

    private bool endMenu;

    private float backScaleY;

    /// <summary>
    /// Static, so the choice outlives the load into the Game scene; girl1 sets true and girl2 sets
    /// false.
    /// </summary>
    public static bool blonde;

    public bool sortByLayer = true;
    
    protected override void InitGui() {
        base.InitGui();
        // Width is stretched to the view area once here, while the height factor is stored in
        // backScaleY and reapplied on every fixed step.
        getSprite("Back").scaleX = MApplication.instance.worldViewArea.width / getSprite("Back").width;
     	if (MApplication.instance.hasBanner) {
	        back.transform.position = new Vector3(0, 0, 0);
	    }
      	backScaleY = MApplication.instance.worldViewArea.height / getSprite("Back").height;
		Debug.Log(MApplication.instance.worldViewArea.height / getSprite("Back").height);

        getButton("MenuBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        getButton("MenuBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Application.LoadLevel("Menu");
        };

        getButton("girl1").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        getButton("girl1").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            blonde = true;
            Application.LoadLevel("Game");
        };
        getButton("girl2").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        getButton("girl2").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            blonde = false;
            Application.LoadLevel("Game");
        };
        if (sortByLayer) {
            distribToLayer();
        }
    }

    void FixedUpdate() {
		Debug.Log(backScaleY);
		getSprite("Back").scaleY = backScaleY;
    }

    private void showPause() {
        // Returns while a pause is already shown, so repeated Back presses open only one.
        if(MPause.shown) return;
        Instantiate(pause);
    }

    private void showFinish(string text) {
        GameObject avFinish = Instantiate(finish) as GameObject;
        MFinish finishPopup = avFinish.GetComponent<MFinish>();
        finishPopup.label.text = text;
    }
    
    /// <summary>
    /// Stars are saved for the current level only on a win, and maxLevels grows only when that level
    /// is the highest unlocked. endMenu then makes Back load Menu instead of opening the pause.
    /// </summary>
    public void Complete(bool complete, int stars) {
        showFinish(Localization.getText(complete? "win" : "lose"));
        endMenu = true;
        if (complete) {
            MApplication.instance.profile.setStars(MApplication.instance.currentLevel, stars);
            if (MApplication.instance.currentLevel == MApplication.instance.profile.maxLevels)
                MApplication.instance.profile.maxLevels++;
        }
    }

    protected override void OnBackClick() {
        base.OnBackClick();
        if (!endMenu) showPause();
        else Application.LoadLevel("Menu");
    }
}
