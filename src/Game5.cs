using UnityEngine;

public class Game5 : MScene {

	public GameObject pause;
	public GameObject nextBtn;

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
		getButton("NextBtn").onDown = delegate (MButton b) {
			getSound("DownSnd").play();
		};
		getButton("NextBtn").onClick = delegate (MButton b) {
			getSound("UpSnd").play();
			Application.LoadLevel("Game6");
		};
		nextBtn.SetActive(false);
		if (sortByLayer) {
			distribToLayer();
		}
	}
	private void FixedUpdate(){
		GameObject.Find("slider").renderer.sortingLayerName="back";
		GameObject.Find("slider").GetComponent<MSlider>().value=barValue;
		if(barValue<=Level)
			barValue+=0.005f;
	}
	/// <summary>
	/// Sent by StoneLastScr when a stone lands on the current zone. Each of the four zones fills a
	/// quarter of the bar; after the last one Next shows.
	/// </summary>
	public void nextStep(){
		Level+=0.25f;
		if(GameObject.Find("zone"+(StoneLastScr.CurrentZone+1))!=null){
			StoneLastScr.CurrentZone++;
			StoneLastScr.IsDraggable=true;
		}
		else
			nextBtn.SetActive(true);
	}
	private void showPause() {
		if (MPause.shown) {
			return;
		}

		Instantiate(pause);
	}

	protected override void OnBackClick() {
		base.OnBackClick();
		showPause();
	}
}
