/*
 * On Awake, moves itself under the main UI and zeroes offsetMin and offsetMax, so its rect edges
 * sit exactly on its anchors.
 */
using UnityEngine;

public class MarkUI : MonoBehaviour {
	public static GameObject parent;
	
	void Awake () {
		this.gameObject.transform.SetParent (UIManager.MainUI.transform);
		this.gameObject.transform.localPosition = Vector3.zero;
		this.gameObject.transform.localScale = Vector3.one;
		
		RectTransform rect = this.gameObject.GetComponent<RectTransform> ();
		rect.offsetMin = Vector2.zero;
		rect.offsetMax = Vector2.zero;
		
	}
}
