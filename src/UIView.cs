/*
 * Base view whose Awake puts the view under the main UI at zero position and unit scale;
 * overriding classes must call base.Awake to keep this.
 */
using UnityEngine;

public class UIView : MonoBehaviour {

	protected virtual void Awake () {
		this.gameObject.transform.SetParent (UIManager.MainUI.transform);
		this.gameObject.transform.localPosition = Vector3.zero;
		this.gameObject.transform.localScale = Vector3.one;
		
		RectTransform rect = this.gameObject.GetComponent<RectTransform> ();
		rect.anchoredPosition = Vector2.zero;
		
	}
}
