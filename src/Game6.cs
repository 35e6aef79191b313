using UnityEngine;

public class Game6 : MScene {

	public GameObject pause;
	public GameObject finish;
	private bool endMenu;

	public static float Level;
	public bool sortByLayer=true;
	private float barValue;
	protected override void InitGui() {
		base.InitGui();
		barValue=0;
		Level=0;

		getButton("PauseBtn").onDown = delegate (MButton b) {
			getSound("DownSnd").play();
		};
		getButton("PauseBtn").onClick = delegate (MButton b) {
			getSound("UpSnd").play();
			showPause();
		};
		if (sortByLayer) {
			distribToLayer();
		}
	}
	private void FixedUpdate(){
		GameObject.Find("slider").renderer.sortingLayerName="back";
		GameObject.Find("slider").GetComponent<MSlider>().value=barValue;
		if(barValue<=Level)
			barValue+=0.005f;
		// A full bar ends the game with the finish popup, once.
		if(barValue>=1 && !endMenu)
			Complete(true, 3);
	}
	/// <summary>
	/// Sent by the shower on every frame of its drag.
	/// </summary>
	public void Dush(){
		GameObject.Find("water").GetComponent<SpriteRenderer>().enabled=true;
		Level+=0.005f;
	}
	private void showPause() {
		if (MPause.shown) {
			return;
		}

		Instantiate(pause);
	}

	private void showFinish(string text) {
		GameObject avFinish = Instantiate(finish) as GameObject;
		MFinish finishPopup = avFinish.GetComponent<MFinish>();

		finishPopup.label.text = text;
	}

	public void Complete(bool complete, int stars) {
		showFinish(Localization.getText(complete?"win":"lose"));
		endMenu = true;

		if (complete) {
			MApplication.instance.profile.setStars(MApplication.instance.currentLevel, stars);
			if (MApplication.instance.currentLevel == MApplication.instance.profile.maxLevels)
				MApplication.instance.profile.maxLevels+=1;
		}
	}

	protected override void OnBackClick() {
		base.OnBackClick();
		if (!endMenu)
			showPause();
		else
			Application.LoadLevel("Menu");
	}
}
