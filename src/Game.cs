using UnityEngine;

public class Game : MScene {

	public GameObject pause;
	public GameObject nextBtn;
	public GameObject finish;
	private bool endMenu;

	public GameObject miska; 
	public GameObject waiting;

	public static float Level;
	public bool sortByLayer=true;
	private float barValue;
	protected override void InitGui() {

		// The layer is also reapplied on every FixedUpdate.
		miska.renderer.sortingLayerName="back";
		barValue=0;
		Level=0;
 
		base.InitGui();
	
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
			Application.LoadLevel("Game1");

		};
		// Next stays hidden until the bar reaches 1.
		nextBtn.SetActive(false);
		if (sortByLayer) {
			distribToLayer();
		}
	}
	private void FixedUpdate(){
		miska.renderer.sortingLayerName="back";
		GameObject.Find("slider").renderer.sortingLayerName="back";
		GameObject.Find("slider").GetComponent<MSlider>().value=barValue;
		// barValue, which the bar shows, chases Level by 0.005 per fixed step and overshoots it by at
		// most one step.
		if(barValue<=Level && !nextBtn.activeSelf)
			barValue+=0.005f;
		// This is an exact float compare, so it fires only while Level is exactly 0.5. Then barValue
		// also creeps up 0.001 per step, filling from about 0.505 to 1 in roughly 495 steps.
		if(Level==0.5f){
			barValue+=0.001f;
			if(!waiting.GetComponent<SpriteRenderer>().enabled){
				waiting.GetComponent<SpriteRenderer>().enabled=true;
			}
			waiting.transform.Rotate(0, 0, -7);
			getSound("BulkSnd").audio.enabled=true;
		}
		// Setting both values to 1.1 stops the bar and the 0.5 branch. Since barValue stays at or
		// above 1, this block reruns every step.
		if(barValue>=1){
			waiting.GetComponent<SpriteRenderer>().enabled=false;
			getSound("BulkSnd").audio.Pause();
			nextBtn.SetActive(true);
			Level=1.1f;
			barValue=1.1f;
		}

	}
	private void showPause() {
		// Only one pause popup can exist at a time.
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
		// After the finish, the back button goes to the menu instead of opening pause.
		endMenu = true;

		if (complete) {
			MApplication.instance.profile.setStars(MApplication.instance.currentLevel, stars);
			// Only a win of the highest unlocked level unlocks the next one.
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
