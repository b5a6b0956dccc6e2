/*
 * Destroys its object half a second after it wakes.
 */
using UnityEngine;

public class TapEffect : MonoBehaviour {

	void Awake () {
		Invoke("deleteSelf", 0.5f);
	}
	
	void deleteSelf() {
		CancelInvoke("deleteSelf");
		Destroy(gameObject);
	}
}
