/*
 * Drives one step of the new-player tutorial overlay. setData takes a NewPlayerDataInfo step. If
 * NewPlayerHelpManager's btnRectHelp has a rectangle for the step's id, it passes the step to the
 * Shape mask, the arrow and the talk bubble. Otherwise it marks the step pending until
 * GameControl.newHelpDelegate fires and retries. Presses are tested against the step's target
 * rectangle in canvas units. A hit notifies the manager and runs handler, which applies the step's
 * extra logic and decides when the step is finished. Update separately finishes QTE steps once
 * AngerManager's count reaches the target.
 */
using UnityEngine;
using UnityEngine.UI;
using pritanex.game;
using UnityEngine.EventSystems;
using gameRes;

public class NewPlayerHelpUI : MonoBehaviour ,IPointerDownHandler{
    public Shape shape;
    public ArrowImage arrow;
    public TalkUI talkUI;
    NewPlayerDataInfo _npdi;

    int _num;

    /// <summary>
    /// Canvas size, read in Awake, used to convert screen points into canvas units.
    /// </summary>
    float w;
    float h;

    bool noRect;

    void Awake()
    {
        // Reparenting comes before the canvas lookup, so the size is read from the helper UI's
        // canvas.
        transform.SetParent(UIManager.newHelperUI.transform, false);
        Canvas c = GetComponentInParent<Canvas>();
        RectTransform rect = c.GetComponent<RectTransform>();
        w = rect.sizeDelta.x;
        h = rect.sizeDelta.y;

        GameControl.newHelpDelegate += newHelpDelegate;
    }
   
	void Start () {
       
	}

    void OnDestroy()
    {
        GameControl.newHelpDelegate -= newHelpDelegate;
    }

   public void OnPointerDown(PointerEventData eventData)
    {
        Vector2 touchPoint = eventData.position;
        Rect r = _npdi.rect;
        // Moves the configured rect from a top-left origin to a bottom-left origin. For example,
        // with GameConst.height 1280, a rect at y 100 with height 80 becomes y 1100.
        r.y = GameConst.height - r.y - r.height;

        if (NewPlayerHelpManager.instance.btnRectHelp.hasRect(_npdi.id))
        {
            // A btnRectHelp rectangle replaces the configured one and is shifted by half the
            // canvas size, so coordinates measured from the canvas center become measured from its
            // corner.
            r= NewPlayerHelpManager.instance.btnRectHelp.getRect(_npdi.id);
            r.x += w / 2;
            r.y += h / 2;
        }

        // The touch is divided by GameConst.scale and then rescaled from GameConst.width/height to
        // the canvas size, so it is compared with r in canvas units. For example, with scale 1,
        // width 720 and canvas width 1080, x 360 becomes 540.
        touchPoint.x = touchPoint.x / GameConst.scale.x;
        touchPoint.y = touchPoint.y / GameConst.scale.y;

        touchPoint.x *= w / GameConst.width;
        touchPoint.y *= h / GameConst.height;

        //判断该点是否被按
        if (r.Contains(touchPoint))
        {
            NewPlayerHelpManager.instance.trigger(eventData.position.x, eventData.position.y);
            handler();

        }


    }

    void PlayerTouchHandler(int touchId, Vector3 position)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
    }

    void delayClick()
    {
    }

    void handler()
    {
        // Counts hits since setData reset it to zero; compared against clickNum below.
        _num++;
       
        if (_npdi.extraLogic != null)
        {
            // Non-empty paths are closed first, then opened.
            if (_npdi.extraLogic.closeUI != string.Empty)
            {
                UIManager.removeUI(_npdi.extraLogic.closeUI);
            }

            if (_npdi.extraLogic.openUI != string.Empty)
            {
                UIManager.showUI(_npdi.extraLogic.openUI);
            }

            // With a positive qteNum, clicks alone never finish the step; only the QTE count does.
            // Otherwise the step finishes on the clickNum-th hit, e.g. the third hit when clickNum
            // is 3.
            if (_npdi.extraLogic.qteNum > 0)
            {
                if (AngerManager.instance.qteCount>=_npdi.extraLogic.qteNum)
                {
                    NewPlayerHelpManager.instance.finishNewPlayerDataInfo(_npdi);
                }
                
            }
            else
            {
                
                if (_npdi.extraLogic.clickNum<=_num)
                {
                    NewPlayerHelpManager.instance.finishNewPlayerDataInfo(_npdi);
                }
               
            }

        }
        else
        {
            NewPlayerHelpManager.instance.finishNewPlayerDataInfo(_npdi);
        }
    }

    void Update()
    {
        if (_npdi != null)
        {
            if (_npdi.extraLogic != null)
            {
                // Polling covers QTE progress made without a hit on this overlay, since handler
                // only checks the count when the target is pressed.
                if (_npdi.extraLogic.qteNum>0)
                {
                    if (!_npdi.isFinish)
                    {
                        if (AngerManager.instance.qteCount>=_npdi.extraLogic.qteNum)
                        {
                            NewPlayerHelpManager.instance.finishNewPlayerDataInfo(_npdi);
                        }
                    }
                   
                }
                
            }
        }
    }

    public void setData(NewPlayerDataInfo npdi)
    {
        _num = 0;
        _npdi = npdi;

        Rect r = npdi.rect;

        // Without a registered rectangle the mask, arrow and bubble are left as they were. noRect
        // makes newHelpDelegate call setData again with the same step.
        if (NewPlayerHelpManager.instance.btnRectHelp.hasRect(npdi.id))//有可能要大小 
        {
            shape.setRect(npdi);
            arrow.setData(npdi);
            talkUI.setData(npdi);
            noRect = false;
        }
        else
        {
            noRect = true;
        }
    }

    void newHelpDelegate()
    {
        // Retries only while the current step lacked a rectangle; setData must have stored _npdi
        // first.
        if (noRect)
        {
            setData(_npdi);
        }
    }

}
