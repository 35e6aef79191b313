/*
 * Lets the player drag a stone and drop it on the collider named "miska", with trigger enter and
 * exit keeping popal current. A drop while overlapping ends dragging and adds 0.1 to Game.Level;
 * otherwise the stone returns to where its first drag began.
 */
using UnityEngine;

public class StoneScr : MonoBehaviour {

	private Vector3 beginPosition;
	private bool startMoving=false;
	public bool popal=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (popal);
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.name == "miska"){

	
			popal = true;
		}
	}

	void OnTriggerExit2D(Collider2D coll){
		if (coll.name == "miska"){
	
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
		transform.position = camPos;

	}
	void OnMouseUp(){

		if (popal){
			collider2D.enabled = false;
			gameObject.GetComponent<StoneScr>().enabled = false;
			renderer.sortingOrder = 1;
			Game.Level += 0.1f;
			popal = false;

		}else {
			transform.position = beginPosition;
			popal = false;
		}
		
	}

}
