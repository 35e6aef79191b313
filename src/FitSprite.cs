/*
 * Positions and scales a sprite once, on its first Update, and the isFirstUpdate flag stops it
 * from running again. It can move the sprite to zero on X, Y or both. It can stretch its X scale
 * to the screen width and, when a banner is shown, its Y scale to the world view height. Last, it
 * raises the sprite by the banner height divided by 320.
 */
using UnityEngine;

public class FitSprite : MonoBehaviour {

	private float sprite_height;
    private bool isFirstUpdate=true;
    public bool InCenterXAxis=false;
    public bool InCenterYAxis=false;
    public bool IsFitWidth=true;
    public bool IsFitHeight=false;

    // Update is called once per frame
    public void Update () {
	    // only run at the first frame
        if (isFirstUpdate) {
            movetoCenter ();

            if (IsFitWidth) {
                fit_width();
            }

            if (IsFitHeight) {
                fit_height();
            }

            if(MApplication.instance.hasBanner) {
                transform.position = new Vector3(transform.position.x, transform.position.y+MBanner.height/320f, transform.position.z);
            }

            isFirstUpdate = false;
        }
	}

    private void movetoCenter () {
        // get position of the sprite
        Vector3 pos = transform.position;

        transform.position = new Vector3(InCenterXAxis? 0 : pos.x,
                                        InCenterYAxis? 0 : pos.y,
                                        pos.z);
    }


    private void fit_width() {
        Vector3 sprite_bound = GetComponent<SpriteRenderer>().sprite.bounds.size;
        
        float game_world_height = 12.8f;

        float screen_ratio = ((float) Screen.width)/Screen.height;
        // The world is 12.8 units tall, so its width is 12.8 times the aspect ratio. On a 1280x800
        // screen that is 20.48 units, and a sprite 10.24 units wide gets an X scale of 2.
        float new_World_width = game_world_height*screen_ratio;
		
		float currentscale = new_World_width / sprite_bound.x;
        
        transform.localScale = new Vector3(currentscale, 1,1);
    }

	private void fit_height() {
        // Without a banner the Y scale is left as it is.
        if (MApplication.instance.hasBanner) {
            float spriteHeight = GetComponent<SpriteRenderer>().sprite.bounds.size.y;

            float windowHeight = MApplication.instance.worldViewArea.height;

            float scale = windowHeight/spriteHeight;
            Vector3 localScale = transform.localScale;
            transform.localScale = new Vector3(localScale.x, scale, localScale.z);
        }
	}


}
