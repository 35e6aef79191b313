/*
 * Lets a tool sprite be dragged under the mouse and puts it back where it started on release. The
 * object named shower1 also sends Dush to Game6 on every drag frame, and the shower and towel
 * switch their sound objects on while dragged and off on release.
 */
using UnityEngine;

public class DragTools : MonoBehaviour {
	private Vector3 beginPosition=new Vector3();
	private bool startMoving=false;
	float oX;
	float oY;
	public void Start () {
	
	}
	
	// Update is called once per frame
   
	void Update () {
	
	}
    void OnMouseDown () {
		if(name=="towel"){				
		GetComponent<BoxCollider2D>().size=  new Vector2(0.5f,0.5f);	
		}

    } 
	void OnMouseDrag () {
		// The start position is saved only on the first drag frame after a press, because
		// OnMouseUp returns the object there and clears the flag.
		if(!startMoving){
			beginPosition=transform.position;
			startMoving=true;
			if(name=="shower1"){				
				GameObject.Find("ShSnd").audio.enabled=true;
			}
			if(name=="towel"){				
				GameObject.Find("TowSnd").audio.enabled=true;
		}
		}
		if(name=="shower1"){				
			GameObject.Find("Main Camera").GetComponent<Game6>().SendMessage("Dush");
		}
		GetComponent<Renderer>().sortingLayerName="ui";
        Vector3 curPosition =Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A fixed z of -1 replaces the depth that ScreenToWorldPoint returns.
        curPosition.z = -1f;
        transform.position = curPosition;
			oX=transform.position.x;
			oY=transform.position.y;
						
    }
    void OnMouseUp () {
        transform.position=beginPosition;
		if(name=="towel"){				
			GameObject.Find("TowSnd").audio.enabled=false;
		}
	if(name=="shower1"){				
		GameObject.Find("water").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("ShSnd").audio.enabled=false;
		}
		startMoving=false;
	}
}
