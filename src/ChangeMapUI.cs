/*
 * Map-transition overlay on EffectUI. It starts both animators, shows MapManager's map name after
 * 0.16 s, clears it 0.5 s later, then after another 0.5 s runs callBack and removes itself.
 * AngerManager's changeMapComboNotOff is set true for the whole sequence and false at its end.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class ChangeMapUI : MonoBehaviour {

    public Text showText;
    public Action callBack;

    public Animator leftAnimator;
    public Animator rightAnimator;

    private float showTextTime = 0.16f;
    private float hideTextTime = 0.5f;

    private float removeSelfTime = 0.2f;

	// Use this for initialization
	void Awake () {
        transform.SetParent(UIManager.EffectUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
        showText.text = string.Empty;
        // Started in Awake; callBack is only read about 1.16 s later, so a creator can still
        // assign it after instantiating.
        StartCoroutine("delayTimeFun");
        if (AngerManager.instance != null)
        {
            AngerManager.instance.changeMapComboNotOff(true);
        }
	}
    
	void Start () {
	}

    IEnumerator delayTimeFun()
    {
        leftAnimator.SetBool("play", true);
        rightAnimator.SetBool("play", true);
        yield return new WaitForSeconds(showTextTime);
        showText.text = MapManager.instance.mapName;
        yield return new WaitForSeconds(hideTextTime);
        showText.text = string.Empty;

        yield return new WaitForSeconds(hideTextTime);
        if (callBack != null)
        {
            callBack();
        }

        if (AngerManager.instance!=null)
        {
            AngerManager.instance.changeMapComboNotOff(false);
        }
        UIManager.removeUI("ui/MapUI/changeMapUI");
      
    }
}
