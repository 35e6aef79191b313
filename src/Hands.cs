/*
 * Shows only the hand sprite named hand plus Game2.step. It plays its animation at the shared
 * static speed, which MassageSwipe raises, and each instance lowers that speed by 0.001 per fixed
 * step. Each step also adds speed times 0.0001 to Game2.lvl.
 */
using UnityEngine;

public class Hands : MonoBehaviour {
	private Animator anim;
	public static float speed;
	void Start () {
	anim=GetComponent<Animator>();
			speed=	0;
		GetComponent<SpriteRenderer>().enabled=false;
				
	}
	void FixedUpdate(){
		if(name=="hand"+Game2.step&&!GetComponent<SpriteRenderer>().enabled){
			GetComponent<SpriteRenderer>().enabled=true;
		}
		else if(name!="hand"+Game2.step&& GetComponent<SpriteRenderer>().enabled){
					GetComponent<SpriteRenderer>().enabled=false;
				}

		if(speed>0)
		speed-=0.001f;
		else 
		speed=0;
		anim.speed=speed;
		Game2.lvl+=speed*0.0001f;
			}


}
