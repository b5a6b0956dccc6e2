/*
 * Panel that hosts QTE tap buttons. Awake hides the template button, so only clones appear. Start
 * registers the panel's rect with the tutorial helper and subscribes to AngerManager's QTE
 * trigger, and OnDestroy unsubscribes. Each trigger clones the template into the panel at a random
 * point and passes it the anger info.
 */
using UnityEngine;
using gameRes;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine.EventSystems;

//qte按键面板
public class QteUI : MonoBehaviour, IPointerDownHandler
{

    RectTransform _rt;
    public QteButtonUI btn;

    void Awake()
    {
        btn.gameObject.SetActive(false);
        _rt = this.gameObject.GetComponent<RectTransform>();
    }

    void OnDestroy()
    {
        AngerManager.instance.qteTriggerCallBack -= qteTriggerFun;
    }

	// Use this for initialization
	void Start ()
    {
        Canvas canvas = this.GetComponentInParent<Canvas>();
        RectTransform rect = this.gameObject.GetComponent<RectTransform>();
        Rect rect1 = NewPlayerHelpManager.instance.GetCanvasRect(rect, canvas);

        NewPlayerHelpManager.instance.btnRectHelp.addRect(1003, rect1);

        // The same rect is registered under help keys 1003 and 1004.
        NewPlayerHelpManager.instance.btnRectHelp.addRect(1004, rect1);

        AngerManager.instance.qteTriggerCallBack += qteTriggerFun;
	}

    #region IPointerDownHandler implementation

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    #endregion

    void qteTriggerFun(AngerInfo ai)
    {
        // The clone starts inactive because the template was hidden in Awake, so it is activated
        // here.
        GameObject go = Instantiate(btn.gameObject);
        go.SetActive(true);
        go.transform.SetParent(this.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        RectTransform gort = go.GetComponent<RectTransform>();

        

        // Positions are spread around the panel centre: a sizeDelta of 400×300 gives x in [-200,
        // 200] and y in [-150, 150].
        float x = UnityEngine.Random.Range(-_rt.sizeDelta.x / 2, _rt.sizeDelta.x / 2);

        float y = UnityEngine.Random.Range(-_rt.sizeDelta.y / 2, _rt.sizeDelta.y / 2);

        Vector2 vec = new Vector2(x, y);
        gort.anchoredPosition = vec;

        QteButtonUI qui = go.GetComponent<QteButtonUI>();
        // setData starts the clone's 5-second timeout.
        qui.setData(ai);
    }
}
