/*
 * One QTE tap target spawned by QteUI. setData stores the anger info and starts a 5-second
 * timeout. A touch inside the button's rect deals critical damage and rewards gold. It also stops
 * the timeout, plays a hit animation and destroys the button half a second later. If the timeout
 * runs out first, the button is destroyed untouched. Either way qteCount is incremented once.
 */
using UnityEngine;
using System.Collections;
using gameRes;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine.EventSystems;
using System.Collections.Generic;

//QTE按钮
public class QteButtonUI : MonoBehaviour, IPointerDownHandler
{

    public Button btn;
    /// <summary>
    /// Set by setData; touches are ignored until it is non-null.
    /// </summary>
    private AngerInfo _ai;
    private float count;

    public UIMovie ui;

    public Image bg;
    /// <summary>
    /// Latches after the first hit so repeated touches during the 0.5-second animation do nothing.
    /// </summary>
    bool isDown;

    RectTransform _rt;
    void Awake()
    {
        _rt = (RectTransform)transform;
        isDown = false;
        ui.gameObject.SetActive(false);
        ui.stop();

        // Touches come from TouchManager rather than the UI event system; the subscription is
        // removed in OnDestroy.
        TouchManager.touchBeginEvent += PlayerTouchHandler;
    }

    void OnDestroy()
    {
        TouchManager.touchBeginEvent -= PlayerTouchHandler;
    }

    void PlayerTouchHandler(int touchId, Vector3 position)
    {
        if (Global.sessionExpire)
        {
            return;
        }

        if (Global.offLine)
        {
            return;
        }

        if (_ai == null)
        {
            return;
        }

        Vector2 localPoint;
        // A null camera treats the point as a screen-space overlay coordinate, converted into the
        // button's local space for the hit test.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(_rt, position, null, out localPoint);

        if (_rt.rect.Contains(localPoint))
        {
            if (isDown)
            {
                return;
            }
            isDown = true;

            clickFun();
        }
    }

    void Start()
    {
        // Scales to 1.2 over 0.5 seconds, then switches the created iTween to ping-pong so the
        // button keeps pulsing.
        iTween.ScaleTo(this.gameObject, new Vector3(1.2f, 1.2f, 0), 0.5f);

        iTween tw = this.gameObject.GetComponent<iTween>();
        if (tw)
        {
            tw.loopType = iTween.LoopType.pingPong;
        }
    }

    #region IPointerDownHandler implementation

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    #endregion

    void clickFun()
    {
        btn.interactable = false;
        double cri = PlayerManager.instance.currentDataInfo.currentDamage;
        // For example, a currentDamage of 1000 and a critValue of 2 deal 3000.
        cri = cri * (_ai.critValue + 1);
        CameraShake.instance.shake();

        BattleManager.instance.damageCurrentEnemy(cri, true, true, PlayerManager.instance.GetDamageSpawnPos(), 1.5f, true, false, false);
        PlayerManager.instance.qteRewardGold();
        // Stopping the timeout by name prevents a second qteCount increment and a second Destroy.
        StopCoroutine("delayFiveFun");
        AngerManager.instance.qteCount++;

        StatisticsManager.addProgress(StatisticsType.totalQTE, 1);
        ActiveManager.instance.addProgress(ActiveType.angerQteTapNum, 1);

        ui.gameObject.SetActive(true);

        bg.gameObject.SetActive(false);

        StartCoroutine("callBack1");

        ui.play(1);
    }

    IEnumerator callBack1()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    public void setData(AngerInfo ai)
    {
        _ai = ai;

        // Started by name so clickFun can stop it with the same string.
        StartCoroutine("delayFiveFun");
    }

    IEnumerator delayFiveFun()
    {
        yield return new WaitForSeconds(5f);
        AngerManager.instance.qteCount++;
        Destroy(this.gameObject);
    }
}
