/*
 * Account-switch prompt. setData stores a confirm callback and a close callback and fills the
 * player line; each button runs its callback if one is set and then removes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SwitchAccountUI : MonoBehaviour
{
    public Text titleText;
    public Text desText;
    public Text playerInfoText;
    public Button closeBtn;
    public Button changeBtn;

    private Action _callBack;
    private Action _closeCallBack;

    // Use this for initialization
    void Awake()
    {
        transform.SetParent(UIManager.MainUI.transform, false);
        
    }

    void OnDestroy()
    {
        // Clearing the callbacks on destroy drops the references held by this panel.
        _callBack = null;
        _closeCallBack = null;
    }

    void Start()
    {
        titleText.text = "切换账号";
        desText.text = "您当前GameCenter账号下有另外一个角色，是否用以下数据覆盖本地数据？";
        closeBtn.onClick.AddListener(closeFun);
        changeBtn.onClick.AddListener(changeFun);
    }

    private void closeFun()
    {
        if (_closeCallBack != null)
        {
            _closeCallBack();
        }
        UIManager.removeUI("ui/createUI/switchAccountUI");
    }

    private void changeFun()
    {
        if(_callBack!=null)
        {
            _callBack();
        }
        UIManager.removeUI("ui/createUI/switchAccountUI");
    }

    public void setData(string playerName, int artifactNum, Action callBack, Action closeCallBack)
    {
        _callBack = callBack;
        _closeCallBack = closeCallBack;
        // Arguments 2 and 3 are labels, so the line reads label, name, three spaces, label,
        // artifact count.
        string str = string.Format("{2}{0}   {3}{1}",new object[]{playerName,artifactNum,"角色名称：","神器数量："});
        playerInfoText.text = str;
    }
}
