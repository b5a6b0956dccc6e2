using UnityEngine;

/// <summary>
/// Destroys its GameObject once delayTime seconds of scaled time have passed.
/// </summary>
public class AutoDestroy : MonoBehaviour {

	private float count;
	public float delayTime = 0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		count += Time.deltaTime;
		if (count >= delayTime) {
			count = 0;
			Destroy(gameObject);
		}
	}
}
