/*
 * Name entry for creating a character. Start prefills the field from GameCenterHelper.displayName
 * cut to seven characters, and setGameCenterName does the same only while the field is empty.
 * sendFun rejects names over seven characters or containing any GameConfig.filterNames entry,
 * showing a message. Otherwise it stores the name on the login proxy and sends the create request.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CreatePlayerUI : MonoBehaviour {

    public Button sendBtn;
    public InputField nameText;

    public Text showText;

    // Use this for initialization
    void Awake () {
        showText.gameObject.SetActive(false);
    }

    void Start () {
        sendBtn.onClick.AddListener(sendFun);
        nameText.onEndEdit.AddListener(OnEndEdit);
        nameText.onValueChange.AddListener(OnChangeValue);
        if (GameCenterHelper.displayName != string.Empty)
        {
            string nickName = GameCenterHelper.displayName;
            if (nickName.Length > 7)
            {
                // For example, a ten-character display name keeps only its first seven characters.
                nickName = nickName.Substring(0, 7);
            }
            nameText.text = nickName;
        }
	}

    public void setGameCenterName()
    {
        // The length check keeps a name the player has already typed from being overwritten.
        if (GameCenterHelper.displayName != string.Empty && nameText.text.Length == 0)
        {
            string nickName = GameCenterHelper.displayName;
            if (nickName.Length > 7)
            {
                nickName = nickName.Substring(0, 7);
            }
            nameText.text = nickName;
        }
    }

    private void OnChangeValue(string value)
    {

    }

    private void OnEndEdit(string value)
    {

    }

    public void clearText()
    {
        nameText.text = string.Empty;
    }

    private void sendFun()
    {
        // An empty name is ignored with no message.
        if (nameText.text != string.Empty)
        {
            if (nameText.text.Length > 7)
            {
                showText.gameObject.SetActive(true);
                showText.text = "名字不能超过7个字符";
            }
            else
            {
                List<string> list = GameConfig.filterNames;
                string str = string.Empty;
                bool settingShow = false;
                for (int i = 0; i < list.Count; i++)
                {
                    str = list[i];
                    // Any filter entry found anywhere in the name rejects it; the loop stops at
                    // the first hit.
                    if (nameText.text.IndexOf(str) != -1)
                    {
                        settingShow = true;
                        showText.text = "含有敏感字符";
                        showText.gameObject.SetActive(true);
                        break;
                    }
                }
                if (!settingShow)
                {
                    LoginProxy login = (LoginProxy)NetManager.getProxyByName("loginProxy") as LoginProxy;
                    login.playerName = nameText.text;
                    // Uses GameControl.gameCenterAccount when it is non-empty, otherwise
                    // GameCenterHelper.account.
                    if (string.IsNullOrEmpty(GameControl.gameCenterAccount))
                    {
                        login.sendCreatePlayer(GameCenterHelper.account);
                    }else
                    {
                        login.sendCreatePlayer(GameControl.gameCenterAccount);
                    }

                }
            }
        }
    }

    // Update is called once per frame
    void Update () {
    }
}
