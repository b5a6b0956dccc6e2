/*
 * Crit-damage pop-up on MainCanvasEffectUI showing PlayerManager.critDamage in short form. Awake
 * drops both parts to alpha 0.2 so the coroutine can fade them in. Text and background slide in
 * from opposite sides as the panel shrinks from double size, then shake and hold for a second.
 * Finally they split up and down while fading, and the panel removes itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CritDamageUI : MonoBehaviour {

    public Text numText;
    public Image bg;
    


	// Use this for initialization
	void Awake () {
        transform.SetParent(UIManager.MainCanvasEffectUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(384, 61);
        // After SetParent the panel is the last child; moving it one index earlier draws it
        // beneath the child that was previously last.
        rect.SetSiblingIndex(rect.GetSiblingIndex()-1);
        Color color = numText.color;
        color.a = 0.2f;
        numText.color = color;
        color = bg.color;
        color.a = 0.2f;
        bg.color = color;
      
	}

    // Use this for initialization
    void Start () {
        numText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.critDamage);
        StartCoroutine(effect());
	}

    IEnumerator effect()
    {
        iTween.FadeTo(numText.gameObject, 1, 0.2f);
        iTween.FadeTo(bg.gameObject, 1, 0.2f);
        Vector3 v = numText.gameObject.transform.position;
        v.x += 100;
        iTween.MoveFrom(numText.gameObject, v, 0.2f);
        v = bg.gameObject.transform.position;
        v.x -= 100;
        iTween.MoveFrom(bg.gameObject, v, 0.2f);
        iTween.ScaleFrom(gameObject, new Vector3(2, 2, 1), 0.2f);
        // Timings: a 0.2 s entrance, a 0.2 s shake inside a 1 s wait, then a 0.1 s exit before
        // removal.
        yield return new WaitForSeconds(0.2f);
        iTween.ShakePosition(gameObject, new Vector3(6, 6, 0f), 0.2f);
        yield return new WaitForSeconds(1f);
        v = numText.gameObject.transform.position;
        v.y += 100;
        iTween.MoveTo(numText.gameObject, v, 0.1f);
        iTween.FadeTo(numText.gameObject, 0.1f, 0.1f);
        v = bg.gameObject.transform.position;
        v.y -= 100;
        iTween.MoveTo(bg.gameObject, v, 0.1f);
        iTween.FadeTo(bg.gameObject, 0.1f, 0.1f);
        yield return new WaitForSeconds(0.1f);
        UIManager.removeUI("ui/comboUI/critDamageUI");
    }
}
