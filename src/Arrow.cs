using UnityEngine;

public class Arrow : MonoBehaviour {

	public static float timer;

	// Используй это для инициализации.
	void Start () {
		timer = 3f;
	}

	// Update вызывается один раз за кадр
	void Update () {
		if (Time.timeSinceLevelLoad > timer && GetComponent<SpriteRenderer>().enabled)
			GetComponent<SpriteRenderer>().enabled = false;
	}
}
