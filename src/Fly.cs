/*
 * Makes an object bob in place with random amplitude and pace, and hides the shadow of a
 * HeroSprite on it.
 */
using UnityEngine;

public class Fly : MonoBehaviour {
	
	float angle = 0;
	float xFactor = 0;
	float yFactor = 1;
	private float timefactor = 1.0f;

    // Use this for initialization
	void Awake () {
        xFactor = Random.Range(0.0f, (float)0.7);
        yFactor = Random.Range(0.0f, (float)0.2);
        timefactor = Random.Range(0.75f, 1.5f);
	}

    // Use this for initialization
    void Start()
    {
        HeroSprite heroSprite = gameObject.GetComponent<HeroSprite>();
        if (heroSprite != null)
        {
            heroSprite.showShadow(false);
        }
    }
	
    void FixedUpdate() 
    {
		// Speed is re-randomized each step, and the sine is added to the position, so the offset
		// accumulates and the object drifts back and forth.
		angle += Time.deltaTime * Random.Range(0, timefactor);
		Vector3 pos = gameObject.transform.localPosition;
		pos.x += Mathf.Sin(angle) * xFactor;
		pos.y += Mathf.Sin(angle) * yFactor;
        pos.z = 0;
		gameObject.transform.localPosition = pos;
	}

    void OnDestroy()
    {
    }
}
