using UnityEngine;

public class DestroyHandAnimator : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("DESTROOOOOOOOY HAAAAAAAAAAAAAAAAAAAAAAND");
	}
	
	// Update is called once per frame
	void Update () {
		// Speed grows 0.003 per frame with no limit, about 0.18 per second at 60 fps.
		GetComponent<Animator> ().speed += 0.003f;
	}
}
