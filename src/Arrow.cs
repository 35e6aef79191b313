using UnityEngine;

public class Arrow : MonoBehaviour {

	public static float timer;

	// Используй это для инициализации.
	void Start () {
		timer = 3f;
	}

	// Update вызывается один раз за кадр
	void Update () {
		// Time.time counts from app start, not scene load, so later scenes hide the arrow at once.
		if (Time.time > timer && GetComponent<SpriteRenderer>().enabled)
			GetComponent<SpriteRenderer>().enabled = false;
	}
}
