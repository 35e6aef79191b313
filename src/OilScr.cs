/*
 * Measures how far the pointer has moved in world space since the press. A press sets both points
 * to the object's local position, and dragging makes FixedUpdate copy the pointer into secPos.
 * Release resets secPos, so diff returns to zero.
 */
using UnityEngine;

public class OilScr : MonoBehaviour {
	 Vector2 firPos;
     private bool startMoving;
	    Vector2 secPos;
		private float diff;
	// Use this for initialization
	void Start () {
		startMoving=false;
	}
	
	 void FixedUpdate(){ 
	  if ( startMoving) {
			secPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
		diff = Vector2.Distance(secPos,firPos);
		}
	 void OnMouseDown () {
		 	
		firPos = secPos= transform.localPosition;
    }

    void OnMouseDrag () {
        if (!startMoving) {
            startMoving = true;
        }
    }

    void OnMouseUp() {
	   secPos = firPos;

        startMoving = false;
    }

}
