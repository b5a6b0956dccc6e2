/*
 * Two images slide from the left and right screen edges to a shared center point, hold there,
 * slide back, and then the panel removes itself. Awake computes the three world positions that the
 * iTween moves in effectFun use.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BossEffectUI : MonoBehaviour {

    public Image leftImage;
    public Image rightImage;

    private RectTransform _leftRectT;
    private RectTransform _rightRectT;

    private RectTransform canvasRectT;
    private Vector3 centerPoint;

    private Vector3 _leftEndPoint;
    private Vector3 _rightEndPoint;

    private float inTime = 0.5f;
    private float outTime = 0.5f;
    private float waitTime = 1f;

    void Awake () {
        transform.SetParent(UIManager.MainUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        canvasRectT = UIManager.MainUI.GetComponent<RectTransform>();
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;

        _leftRectT = leftImage.gameObject.GetComponent<RectTransform>();
        _rightRectT = rightImage.gameObject.GetComponent<RectTransform>();
        // The left image's prefab position, read before the image is moved, becomes the meeting
        // point for both images.
        centerPoint = _leftRectT.position;

        _leftRectT.anchoredPosition = new Vector2(-GameConst.width / 2, 0);
        _rightRectT.anchoredPosition = new Vector2(GameConst.width / 2, 0);

        // These are read back as world positions after the anchored offsets of half the screen
        // width, because iTween.MoveTo is given world coordinates here.
        _leftEndPoint = _leftRectT.position;
        _rightEndPoint = _rightRectT.position;
	}

    // Use this for initialization
    void Start () {
        StartCoroutine(effectFun());
	}
	
   

    IEnumerator effectFun()
    {
        iTween.MoveTo(leftImage.gameObject, centerPoint, inTime);
        iTween.MoveTo(rightImage.gameObject, centerPoint, outTime);

        // Covers the 0.5 s inward move plus about half a second of holding at the center.
        yield return new WaitForSeconds(waitTime);

        iTween.MoveTo(leftImage.gameObject, _leftEndPoint, inTime);
        iTween.MoveTo(rightImage.gameObject, _rightEndPoint, outTime);

        yield return new WaitForSeconds(0.1f);
        // Removal comes 0.1 s after the outward moves start.
        UIManager.removeUI("ui/bossEffect/bossImageFlyUI");
    }

}
