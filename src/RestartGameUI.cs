/*
 * Full-screen notice on MainUI after a restart. After 0.1 s it increments the current player's
 * newGameCount on the login proxy and passes the new count to TalkingDataPlugins.setAccount. It
 * then shows the count in the message, fades the background in over 0.5 s and removes itself 2 s
 * later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class RestartGameUI : MonoBehaviour
{
    public Image bg;
    public Text showText;
   
    void Awake()
    {
        transform.SetParent(UIManager.MainUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine("startEffect");
    }

    IEnumerator startEffect()
    {
        yield return new WaitForSeconds(0.1f);
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        pritanex.game.Player player = lp.currentPlayer;
        // Each time this UI starts, the count rises by one, so a count of 3 is shown as 4.
        player.newGameCount++;
        TalkingDataPlugins.setAccount(player.playerId.ToString(), player.playerName, player.newGameCount);
        string str = "涅磐次数× <color=#44c2ebff>[XXX]</color> 次";
        str = str.Replace("[XXX]", player.newGameCount.ToString());
        showText.text = str;

        iTween.FadeFrom(bg.gameObject, 0, 0.5f);
        Invoke("deleteSelf", 2);
    }

    void deleteSelf()
    {
        UIManager.removeUI("ui/MapUI/restartGameUI");
    }
}
