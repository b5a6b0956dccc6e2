/*
 * Works like the other message box, but this one is a UIView under its own UI path. Start also
 * registers the main button's canvas rectangle with the help manager under id 0xe, so a guide
 * arrow can point at it. When the close button is hidden, the main button is moved to the
 * horizontal centre.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MessageBoxUI1 : UIView
{
    public Button closeBtn;

    public Button btn;

    public Text tileText;

    public Text showText;

    public object callBackParam;

    public Action<object> closeCallBack;

    private void Start()
    {
        this.btn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.clickFun));
        this.closeBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.closeFun));
        Canvas componentInParent = base.GetComponentInParent<Canvas>();
        RectTransform component = this.btn.GetComponent<RectTransform>();
        Rect canvasRect = NewPlayerHelpManager.instance.GetCanvasRect(component, componentInParent);
        // Registered in Start, so the rectangle reflects the button's layout when the box first
        // appears. A later repositioning in showCloseButton does not update it.
        NewPlayerHelpManager.instance.btnRectHelp.addRect(0xe, canvasRect);
    }

    public void showCloseButton(bool b)
    {
        this.closeBtn.gameObject.SetActive(b);
        if (!b)
        {
            RectTransform component = this.btn.gameObject.GetComponent<RectTransform>();
            Vector2 anchoredPosition = component.anchoredPosition;
            // With no close button, the main button's x is set to 0, centring it horizontally if
            // its anchor is centred; y keeps its value.
            anchoredPosition.x = 0f;
            component.anchoredPosition = anchoredPosition;
        }
    }

    private void closeFun()
    {
        UIManager.removeUI("ui/messageBox/messageBox1");
    }

    private void clickFun()
    {
        if (this.closeCallBack != null)
        {
            this.closeCallBack(this.callBackParam);
        }
        UIManager.removeUI("ui/messageBox/messageBox1");
    }
}
