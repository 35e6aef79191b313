/*
 * Runs the oil and cream step for the chosen girl. InitGui resets state and wires the buttons;
 * pressing oil or cream shows that product's sprites and locks the other button. OilFunc and
 * CreamFunc, which are called from outside, hide a button's sprite, swap its two sprites' alphas
 * and open a 3-second window. During that window FixedUpdate raises Level and fades the sprite.
 * Once Level reaches 1, Next appears and leads to Game2, while barValue feeds the slider.
 */
using UnityEngine;

public class Game1 : MScene {
 
	public GameObject pause;
	public GameObject nextBtn;
	public GameObject finish;
	public GameObject girl1; 
	public GameObject girl2; 
	public GameObject arrow1; 
	public GameObject arrow2;
	public GameObject oil;
	public GameObject oil2;
	public GameObject cream;
	public GameObject cream2;
	private bool endMenu;
	private float oilTimer;
	private float creamTimer;
  
	public static float Level;
	public bool sortByLayer=true;
	private bool destr=false;
	private float barValue;
	protected override void InitGui() {
	
		bool genderGirl=true;
		base.InitGui();
		oil.GetComponent<MSprite>().alpha=0;
		// In each product pair the first sprite starts invisible and the second fully shown, and
		// OilFunc and CreamFunc swap them.
		oil2.GetComponent<MSprite>().alpha=1;
		cream.GetComponent<MSprite>().alpha=0;
		cream2.GetComponent<MSprite>().alpha=1;
		destr=false;
		barValue=0;
		Level=0;
 
		// Stretches Back horizontally to the world view width.
		getSprite("Back").scaleX = MApplication.instance.worldViewArea.width / getSprite("Back").width;
		getButton("PauseBtn").onDown = delegate (MButton b) {        
			getSound("DownSnd").play();
		};
		getButton("PauseBtn").onClick = delegate (MButton b) {        
			getSound("UpSnd").play();
			showPause();
		};
		getButton("oil").onDown = delegate (MButton b) {        
			
			getSound("DownSnd").play();
		};
		// Runs dest, shows both oil sprites and locks the cream button until the oil window ends.
		getButton("oil").onClick = delegate (MButton b) {        
			getSound("UpSnd").play();dest();
			
			oil2.GetComponent<SpriteRenderer>().enabled=true;
			oil.GetComponent<SpriteRenderer>().enabled=true;	
			getButton("cream").collider2D.enabled=false;	
		};
		
		getButton("cream").onDown = delegate (MButton b) {
			
			getSound("DownSnd").play();
		};
		getButton("cream").onClick = delegate (MButton b) {
			getSound("UpSnd").play();
			Destroy(arrow1);
			Destroy(arrow2);
			cream2.GetComponent<SpriteRenderer>().enabled=true;	
			cream.GetComponent<SpriteRenderer>().enabled=true;	
			getButton("oil").collider2D.enabled=false;	
		};

		getButton("NextBtn").onDown = delegate (MButton b) {
			getSound("DownSnd").play();
		};
		getButton("NextBtn").onClick = delegate (MButton b) {
			getSound("UpSnd").play();
			Application.LoadLevel("Game2");
		};
		nextBtn.SetActive(false);
		// Vybor.blonde picks the girl. False hides girl1, and true hides girl2 because genderGirl
		// is always true.
		if(!Vybor.blonde)
			girl1.SetActive(false);
		else
			if(Vybor.blonde==genderGirl)
				girl2.SetActive(false);
		if (sortByLayer) {
			distribToLayer();
		}
	}
	private void FixedUpdate(){
		oil.renderer.sortingLayerName="back";
		cream.renderer.sortingLayerName="back";
		 // Setting Level to 2 puts it past 1.4, so Next is shown only once.
		 if(Level>=1 && Level<=1.4f){
			nextBtn.SetActive(true);
			Level=2.0f;
		}
		// Each fixed step inside a window adds 0.0015 to Level and takes 0.0067 off alpha. With a
		// 0.02 s step that is 150 steps, about 0.225 Level, and alpha going from 1 to roughly 0.
		if(Time.time<oilTimer){
		Level+=0.0015f;
		oil.GetComponent<MSprite>().alpha-=0.0067f;
	}
		if(Time.time<creamTimer){
		Level+=0.0015f;
		cream.GetComponent<MSprite>().alpha-=0.0067f;
	}
		// Once the oil window is over and the oil button's sprite is hidden, cream can be pressed
		// again. The next check does the same for oil after cream.
		if(Time.time>oilTimer&&!getButton("oil").GetComponent<SpriteRenderer>().enabled&&!getButton("cream").collider2D.enabled){
		getButton("cream").collider2D.enabled=true;
		}
			if(Time.time>creamTimer&&!getButton("cream").GetComponent<SpriteRenderer>().enabled&&!getButton("oil").collider2D.enabled){
		getButton("oil").collider2D.enabled=true;
		}
		// When both button sprites are hidden and oil is clickable again, both buttons and the
		// Hand collider are switched off.
		if(!getButton("oil").GetComponent<SpriteRenderer>().enabled&&!getButton("cream").GetComponent<SpriteRenderer>().enabled&&getButton("oil").collider2D.enabled){
		getButton("cream").collider2D.enabled=false;
		getButton("oil").collider2D.enabled=false;
		GameObject.Find("Hand").collider2D.enabled=false;
		
			}
		GameObject.Find("slider").renderer.sortingLayerName="back";
		GameObject.Find("slider").GetComponent<MSlider>().value=barValue;
		// As in Game, barValue follows Level by 0.005 per step until Next shows.
		if(barValue<=Level && !nextBtn.activeSelf)
			barValue+=0.005f;
		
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
	public void OilFunc(){
	// Each call restarts the oil window.
	oilTimer=Time.time+3;
	getButton("oil").GetComponent<SpriteRenderer>().enabled=false;
		oil.GetComponent<MSprite>().alpha=1;
		oil2.GetComponent<MSprite>().alpha=0;
	}
	public void CreamFunc(){
	// Unlike oil, the cream window only restarts after the previous one has ended.
	if(Time.time>creamTimer)
		creamTimer=Time.time+3;
		getButton("cream").GetComponent<SpriteRenderer>().enabled=false;
		cream.GetComponent<MSprite>().alpha=1;
		cream2.GetComponent<MSprite>().alpha=0;
	}
	private void dest(){
		// While destr is false, removes both arrows and turns on the Hand collider.
		if(!destr){
		Destroy(arrow1);
		Destroy(arrow2);
			GameObject.Find("Hand").collider2D.enabled=true;
		}
	}


	/// <summary>
	/// Opens the pause popup during play, or loads Menu after Complete has set endMenu.
	/// </summary>
	protected override void OnBackClick() {
		base.OnBackClick();
			if (!endMenu) 
					showPause();
			 else
				Application.LoadLevel("Menu");
		
	}
}
