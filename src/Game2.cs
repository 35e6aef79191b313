using UnityEngine;

public class Game2 : MScene {

	public GameObject pause;
	public GameObject nextBtn;

	/// <summary>
	/// The massage step, 1 to 4. Hands shows the hand of this step, and MassageSwipe reads its
	/// stroke thresholds from it.
	/// </summary>
	public static int step;
	/// <summary>
	/// Raised by Hands while they move. Each 0.05 is one step, and 0.2 ends the massage.
	/// </summary>
	public static float lvl;
	public bool sortByLayer=true;
	private float barValue;
	protected override void InitGui() {
		base.InitGui();
		barValue=0;
		lvl=0;
		step=1;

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
			Application.LoadLevel("Game5");
		};
		nextBtn.SetActive(false);
		if (sortByLayer) {
			distribToLayer();
		}
	}
	private void FixedUpdate(){
		GameObject.Find("slider").renderer.sortingLayerName="back";
		GameObject.Find("slider").GetComponent<MSlider>().value=barValue;
		// The bar follows lvl/0.2 by 0.005 per step until Next shows.
		if(barValue<=lvl/0.2f && !nextBtn.activeSelf)
			barValue+=0.005f;
		// A new step shows its two arrows.
		int s=Mathf.Min(4, 1+(int)(lvl/0.05f));
		if(s!=step){
			step=s;
			GameObject.Find("arrow"+step+"1").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("arrow"+step+"2").GetComponent<SpriteRenderer>().enabled=true;
		}
		if(lvl>=0.2f && !nextBtn.activeSelf)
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
