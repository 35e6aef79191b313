/*
 * Lets the player drag a stone onto the object named "zone" plus CurrentZone, and Update sets
 * popal each frame when the stone lies within that zone's bounds. Releasing it inside snaps the
 * stone there, disables it, plays StSnd and sends nextStep to Game5; otherwise the stone returns
 * to where its first drag began. IsDraggable and CurrentZone are static, so every instance shares
 * them.
 */
using UnityEngine;

public class StoneLastScr : MonoBehaviour {

	private Vector3 beginPosition;
	private bool startMoving=false;
	public bool popal=false;
	public static bool IsDraggable;
	private float stoneX;
	private float stoneY;
	private float zoneX;
	private float zoneY;
	private float zoneWidth;
	private float zoneHeight;

	public static int CurrentZone;

	void Start(){
		IsDraggable=true;
		CurrentZone = 1;
		// Width and height are read once, from zone1, and used in Update as offsets on each side
		// of the zone centre.
		zoneWidth = GameObject.Find("zone"+CurrentZone).GetComponent<MSprite>().width;
		zoneHeight = GameObject.Find("zone"+CurrentZone).GetComponent<MSprite>().height;
		popal=false;

	}

	// Update is called once per frame
	void Update () {
		if(IsDraggable){
			collider2D.enabled = true;
		}
		else {
			collider2D.enabled = false;
		}

		zoneX = GameObject.Find("zone"+CurrentZone).transform.position.x;
		zoneY = GameObject.Find("zone"+CurrentZone).transform.position.y;

		stoneX = transform.position.x;
		stoneY = transform.position.y;

		// For example, a zone centred at x 2 with width 1 accepts a stone x strictly between 1 and
		// 3.
		if ((stoneX > zoneX - zoneWidth) && (stoneX < zoneX + zoneWidth) && (stoneY > zoneY - zoneHeight) && (stoneY < zoneY + zoneHeight)){
				popal = true;
				Debug.Log(popal);
		}else {
				popal = false;
		}
	}
	
	void OnMouseDrag(){
		if (!startMoving){
			beginPosition = transform.position;
			startMoving = true;

		}
		
		var camPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		camPos.z = -1;
		renderer.sortingLayerName = "ui";
		renderer.sortingOrder = 4;
		transform.position = camPos;

	}
	void OnMouseUp(){
		IsDraggable = false;
		if (popal){
			transform.position = GameObject.Find("zone" + CurrentZone).transform.position;
			collider2D.enabled = false;

			gameObject.GetComponent<StoneLastScr>().enabled = false;
			GameObject.Find("StSnd").audio.Play();
			renderer.sortingOrder = 4;
			GameObject.Find("Main Camera").GetComponent<Game5>().SendMessage("nextStep");

			popal = false;

		}else {
			transform.position = beginPosition;
			IsDraggable=true;
			popal = false;
		}
		
	}


}
