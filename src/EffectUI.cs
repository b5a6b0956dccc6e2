using UnityEngine;

public class EffectUI : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	   
	}

    /// <summary>
    /// Registers this object as UIManager.EffectUI; UIs that parent to it, such as ChangeMapUI,
    /// need this to have run first.
    /// </summary>
    void Start () {
        UIManager.EffectUI = gameObject;
        PromptTextEffect.PreloadDamageTexts(gameObject);
    }
   
}
