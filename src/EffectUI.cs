using UnityEngine;

public class EffectUI : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	   
	}

    /// <summary>
    /// Registers this object as UIManager.MainCanvasEffectUI; UIs that parent to it, such as
    /// ComboUI, CritDamageUI and FairyIcon, need this to have run first.
    /// </summary>
    void Start () {
        UIManager.MainCanvasEffectUI = gameObject;
        PromptTextEffect.PreloadDamageTexts(gameObject);
    }
   
}
