/*
 * Account-deletion panel. The delete button stays disabled until input finishes as exactly "ok" or
 * "OK"; pressing it then opens a confirmation box that calls sendDelete, which sends the request
 * through DeletePlayerProxy.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeletePlayerUI : UIView {

    public Button closeBtn;
    public Button deleteBtn;
    public InputField input;
    public Text label1;
    public Text label2;
    public Text label3;
   
	// Use this for initialization
	void Start () {
        label1.text = "账号删除";
        label2.text = "删除账号后不可找回，请谨慎操作！";
        label3.text = "请输入OK：";
        deleteBtn.onClick.AddListener(deleteFun);
        closeBtn.onClick.AddListener(closeFun);
        deleteBtn.interactable = false;
        input.onEndEdit.AddListener(endEditFun);
	}
    private void endEditFun(string str)
    {
        // Other casings such as "Ok" do not match, and once enabled the button stays enabled even
        // if the text is changed later.
        if (str == "ok" || str == "OK")
        {
            deleteBtn.interactable = true;
        }
    }

    private void deleteFun()
    {
        UIManager.showMessageBox("提示信息", "确定要删除帐号吗？", sendDelete, null, true, true);
        // The panel is removed right after the box opens; sendDelete uses only the proxy, not this
        // panel's fields.
        UIManager.removeUI("ui/createUI/deletePlayerIdUI");
    }

    private void sendDelete(object tmp)
    {
        DeletePlayerProxy deleteProxy = NetManager.getProxyByName("DeletePlayerProxy") as DeletePlayerProxy;
        deleteProxy.sendDeletePlayerID();
    }

    private void closeFun()
    {
        UIManager.removeUI("ui/createUI/deletePlayerIdUI");
    }
}
