/*
 * A message box whose main button calls closeCallBack with callBackParam and then removes the box
 * by its UI path. The close button only removes the box. showCloseButton and showBtn toggle each
 * button's visibility.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MessageBoxUI : MonoBehaviour
{
    public Button closeBtn;

    public Button btn;

    public Text tileText;

    public Text showText;

    /// <summary>
    /// Passed unchanged to closeCallBack, and only when the main button is clicked; the close
    /// button skips the callback.
    /// </summary>
    public object callBackParam;

    public Action<object> closeCallBack;

    private void Start()
    {
        this.btn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.clickFun));
        this.closeBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.closeFun));
    }

    public void showCloseButton(bool b)
    {
        this.closeBtn.gameObject.SetActive(b);
    }

    public void showBtn(bool b)
    {
        this.btn.gameObject.SetActive(b);
    }

    private void closeFun()
    {
        UIManager.removeUI("ui/messageBox/messageBox");
    }

    private void clickFun()
    {
        if (this.closeCallBack != null)
        {
            this.closeCallBack(this.callBackParam);
        }
        UIManager.removeUI("ui/messageBox/messageBox");
    }
}
