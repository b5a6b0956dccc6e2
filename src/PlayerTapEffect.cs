/*
 * Parks the tap effect at (1000, 1000, 1000) at start and whenever its animation finishes.
 */
using UnityEngine;

public class PlayerTapEffect : MonoBehaviour 
{
	public EffectSprite es;

	void Start () 
    {
        // Assignment replaces EffectSprite's own completion handler, so its play counting and
        // auto-destroy stop running.
        es.aniPlayComplete = aniPlayComplete;

		gameObject.transform.position = new Vector3(1000,1000,1000);
	}

    void  OnDestroy()
    {
        es.aniPlayComplete = null;
    }

    private void aniPlayComplete(string type)
    {
		gameObject.transform.position = new Vector3(1000,1000,1000);
    }
}
