using UnityEngine;

public class Swipe : MonoBehaviour
{
    // distance in pixels user needs to swipe before the swipe is registered
    public float minSwipeDistY;

    // for setting distance for a right or left swipe
    public float minSwipeDistX;

    // used for checking if swipe has ended
    public float swipeDistHorizontal;

    // used for checking if swipe has ended
    public float swipeDistVertical;
	private Vector3 beginPosition;
	private bool startMoving=false;

	GameObject game;
	Vector3 camPos;

	public GameObject hand;

	bool naSpine;

	private Vector2 startPos;


	// Use this for initialization
	void Start () {
		game = GameObject.Find ("Main Camera");
		naSpine = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The hand sprite follows the pointer only while pressed and over this collider.
		if (startMoving){
			Massage ();
			if (naSpine){
					if (!hand.GetComponent<SpriteRenderer>().enabled)
						hand.GetComponent<SpriteRenderer>().enabled = true;			

						camPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						camPos.z = 0;
						hand.transform.position = camPos;
			} else {
				hand.GetComponent<SpriteRenderer>().enabled = false;
			}

		} else {
			if (hand.GetComponent<SpriteRenderer>().enabled)
				hand.GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	void OnMouseEnter(){
				naSpine = true;
	}

	void OnMouseExit(){
		naSpine = false;
	}

	void OnMouseDown(){
		startMoving = true;
		startPos = Input.mousePosition;

	}
	
	/// <summary>
	/// Only logs the direction; progress comes from Massage while pressed.
	/// </summary>
	void OnMouseUp ()
	{
		startMoving = false;
		// Calculate distance from where the swipe started to where it ended
		swipeDistVertical = (new Vector3(0, Input.mousePosition.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
		if (swipeDistVertical > minSwipeDistY)
		{

			float swipeValue = Mathf.Sign(Input.mousePosition.y - startPos.y);
			if (swipeValue > 0)//up swipe
			    Debug.Log ("Up Swipe");
			else if (swipeValue < 0)//down swipe
			    Debug.Log ("Down Swipe");
		}
		swipeDistHorizontal = (new Vector3(Input.mousePosition.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
		if (swipeDistHorizontal > minSwipeDistX)
		{
			float swipeValue = Mathf.Sign(Input.mousePosition.x - startPos.x);
			if (swipeValue > 0)//right swipe
				Debug.Log ("Right Swipe");
			else if (swipeValue < 0)//left swipe
				Debug.Log ("Left Swipe");
			
		}

	}

	/// <summary>
	/// Each time vertical travel passes minSwipeDistY, startPos is reset, so one continuous
	/// up-and-down stroke counts many times.
	/// </summary>
	void Massage(){
		swipeDistVertical = (new Vector3(0, Input.mousePosition.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
		if (swipeDistVertical > minSwipeDistY){
									

						startPos = Input.mousePosition;


						// Needs both Game1's cream renderer and an object named "cream" enabled.
						if (game.GetComponent<Game1>().cream.GetComponent<SpriteRenderer>().enabled == true
						    && GameObject.Find ("cream").GetComponent<SpriteRenderer>().enabled == true) {
								Game1.Level += 0.011f;
								// Starting from 0, about 25 counted strokes reach alpha 1, adding
								// about 25 × 0.011 = 0.275 to Game1.Level.
								game.GetComponent<Game1>().cream.GetComponent<MSprite> ().alpha += 0.04f;

								if (game.GetComponent<Game1>().cream.GetComponent<MSprite>().alpha >= 1) {
										// Sent again on every later stroke while alpha stays at or
										// above 1 and cream is still shown.
										game.SendMessage("CreamFunc");
								}

						}

						if (game.GetComponent<Game1>().oil.GetComponent<SpriteRenderer>().enabled == true 
		    				&& GameObject.Find ("oil").GetComponent<SpriteRenderer>().enabled == true) {
								Game1.Level += 0.011f;
								game.GetComponent<Game1>().oil.GetComponent<MSprite> ().alpha += 0.04f;
								if (game.GetComponent<Game1>().oil.GetComponent<MSprite>().alpha >= 1) {
										game.SendMessage("OilFunc");
								}
			

						}



		// Still inside the stroke threshold: the second layer fades 0.05 per stroke, so from 1 it
		// is gone after 20 strokes.
		if (game.GetComponent<Game1>().cream.GetComponent<SpriteRenderer>().enabled == true 
		    && GameObject.Find ("cream").GetComponent<SpriteRenderer>().enabled == true) {
			game.GetComponent<Game1>().cream2.GetComponent<MSprite>().alpha -= 0.05f;			 
		}
		
		if (game.GetComponent<Game1>().oil.GetComponent<SpriteRenderer>().enabled == true 
		    && GameObject.Find ("oil").GetComponent<SpriteRenderer>().enabled == true) {
			game.GetComponent<Game1>().oil2.GetComponent<MSprite>().alpha -= 0.05f;			 
		}
		}
		}
}
