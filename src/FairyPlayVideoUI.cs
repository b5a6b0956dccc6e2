/*
 * Shows a dialog that offers to open a chest by watching an ad, with an amount and a gold or
 * diamond icon. Awake puts it under the main UI. setData stores the callback and fills in the
 * texts. OK runs the callback and then removes the dialog by its UI path; cancel only removes it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FairyPlayVideoUI : MonoBehaviour
{
    public Text titleText;

    public Text showText;

    public Text numText;

    public Image goldImage;

    public Image diamondImage;

    public Button okBtn;

    public Button cancelBtn;

    public Action callBack;

    private void Awake()
    {
        base.transform.SetParent(UIManager.MainUI.transform, false);
    }

    private void OnDestroy()
    {
        // Drops the stored callback so it can no longer be invoked once the dialog is gone.
        this.callBack = null;
    }

    private void Start()
    {
        this.okBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.okFun));
        this.cancelBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.cancelFun));
    }

    /// <summary>
    /// type 1 shows the gold icon and type 2 the diamond icon; any other value leaves both icons as
    /// they were.
    /// </summary>
    public void setData(int type, double num, Action callBack)
    {
        this.callBack = callBack;
        this.titleText.text = "观看广告";
        this.showText.text = "观看广告，来打开<color='#ff0000'>祥云宝箱</color>？";
        this.numText.text = StringUtil.ShowDoubleInShortString(num);
        if (type == 1)
        {
            this.goldImage.gameObject.SetActive(true);
            this.diamondImage.gameObject.SetActive(false);
        }
        else if (type == 2)
        {
            this.goldImage.gameObject.SetActive(false);
            this.diamondImage.gameObject.SetActive(true);
        }
    }

    private void okFun()
    {
        if (this.callBack != null)
        {
            this.callBack();
        }
        // The callback runs before removal, so it still sees this dialog in place.
        UIManager.removeUI("ui/messageBox/fairyPlayVideoUI");
    }

    private void cancelFun()
    {
        UIManager.removeUI("ui/messageBox/fairyPlayVideoUI");
    }
}
