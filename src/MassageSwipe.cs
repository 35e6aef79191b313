/*
 * Turns rubbing drags on a massage area into hand animation speed. On press it reads Game2.step,
 * hides that step's two arrows for steps up to 4 and sets per-step distance thresholds. While the
 * pointer is held, Massage checks every frame for enough vertical and then horizontal travel from
 * an anchor. When both are met it moves the anchor and adds val to Hands.speed. OnMouseUp only
 * logs the swipe direction.
 */
using UnityEngine;

public class MassageSwipe : MonoBehaviour {

	private Vector3 beginPosition=new Vector3();
	public float minSwipeDistY;
	public float minSwipeDistX;
	
	public float swipeDistHorizontal;
	public float swipeDistVertical;
	public  bool startMoving=false;
	
	private Vector2 startPos;
	private bool stepUp;
	private float val;
	private int whStep;

	void Start(){
		stepUp=false;
		val=0.1f;
	}
	void Update(){

		if(startMoving){
			Massage();		
		}
	}
	
	void OnMouseDown()
	{
		whStep=Game2.step;
		startMoving=true;
		startPos = Input.mousePosition;
		if(whStep<=4){
			GameObject.Find("arrow"+whStep+"1").GetComponent<SpriteRenderer>().enabled=false;		
			GameObject.Find("arrow"+whStep+"2").GetComponent<SpriteRenderer>().enabled=false;
		}
		// Steps 3 and 4 set val to 0.3, which then stays, in place of 0.1 from Start. A step with
		// no case keeps the previous thresholds.
		switch (whStep){
			case 1:
			minSwipeDistY=90;minSwipeDistX=0;
			break;
			case 2:
			minSwipeDistY=0;minSwipeDistX=55;
			break;
			case 3:
			val=0.3f;
			minSwipeDistY=80;minSwipeDistX=40;
			break;
			case 4:
			val=0.3f;
			minSwipeDistY=80;minSwipeDistX=40;
			break;
		}
	}
	
	void OnMouseUp()
	{
		startMoving=false;
		swipeDistVertical = (new Vector3(0, Input.mousePosition.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;	
		if (swipeDistVertical > minSwipeDistY)
		{
			float swipeValue = Mathf.Sign(Input.mousePosition.y - startPos.y);
			if (swipeValue > 0)
				Debug.Log("Up Swipe");
			else if (swipeValue < 0)
				Debug.Log("Down Swipe");
		}
			
		// swipe horizontal?
		swipeDistHorizontal = (new Vector3(Input.mousePosition.x , 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
		if (swipeDistHorizontal > minSwipeDistX)
		{
			float swipeValue =Mathf.Sign(Input.mousePosition.x - startPos.x);
			if (swipeValue > 0)
				Debug.Log("Right Swipe");				
			else if (swipeValue < 0)
				Debug.Log("Left Swipe");	
		}
	}
	private void Massage(){	
	swipeDistVertical = (new Vector3(0, Input.mousePosition.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;	
		// stepUp latches on once vertical travel passes the threshold. Only steps 3 and 4 clear it
		// when travel drops back under, so on steps 1 and 2 it stays on for the rest of the drag.
		if (swipeDistVertical > minSwipeDistY){
			stepUp=true;
		}

		if (swipeDistVertical < minSwipeDistY && whStep==3) {
			stepUp=false;
		}
		if (swipeDistVertical < minSwipeDistY && whStep==4){
			stepUp=false;
		}
			
		// swipe horizontal?
		swipeDistHorizontal = (new Vector3(Input.mousePosition.x , 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
		// On step 4 a pointer to the right of and below the anchor clears stepUp, and on step 3 a
		// pointer to the left and below does.
		if (Input.mousePosition.x>startPos.x){
		 if(Input.mousePosition.y<startPos.y && whStep==4){
			 stepUp=false;
		 }
	}
		if (Input.mousePosition.x<startPos.x){
		 if(Input.mousePosition.y<startPos.y && whStep==3){
			 stepUp=false;
		 }
	}
		if (swipeDistHorizontal > minSwipeDistX&&stepUp)
		{
			// On step 2 the thresholds are 0 and 55. Any vertical move sets stepUp, and 60 pixels
			// sideways moves the anchor and adds 0.1. Speed is only raised while it is at most
			// 0.5, so it peaks at 0.6, or 0.8 when val is 0.3.
			startPos = Input.mousePosition;
			if(Hands.speed<=0.5f){
			Hands.speed+=val;
			}
	}
	}

}
