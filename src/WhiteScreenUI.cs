/*
 * Full-screen white-out on MainUI: the background fades in from alpha 0 over one second and stays
 * opaque for another second, then callBack runs and the panel removes itself.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

public class WhiteScreenUI : MonoBehaviour {

    public Image bg;
    public Action callBack;

    // Use this for initialization
    void Awake () {
        transform.SetParent(UIManager.MainUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
    }
    void OnDestroy()
    {
        callBack = null;
    }
	
	void Start () {
        StartCoroutine("startEffect");
    }

    IEnumerator startEffect()
    {
        iTween.FadeFrom(bg.gameObject, 0, 1f);
        yield return new WaitForSeconds(1);
        iTween.FadeTo(bg.gameObject, 1, 1f);
        yield return new WaitForSeconds(1f);
        // Read only after two seconds, so callBack may be assigned after the object is created.
        if (callBack != null)
        {
            callBack();
        }
        UIManager.removeUI("ui/createUI/whiteScreenUI");
    }
}
