/*
 * Popup reporting gold gathered while the player was away. Start fills the labels from
 * GameControl.offlineTime, and the screen closes on the button or after five seconds. Either way,
 * destruction calls getOfflineRewardFun with Vector3.zero, so the reward is collected whenever the
 * popup goes away.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OfflineGoldUI : MonoBehaviour {
    public Button closeBtn;
    public Text showText;

    public Text goldText;

    public Text label1;
    public Text label2;

    void Awake()
    {
       
        transform.SetParent(UIManager.MainUI.transform, false);
    }

    void OnDestroy()
    {
        // Stopped by name to match StartCoroutine("delayClose").
        StopCoroutine("delayClose");

        collectionGold();

    }

    void collectionGold()
    {
        GameControl.getOfflineRewardFun(Vector3.zero);
    }

    void Start()
    {
        double gold = GameControl.getOfflineGoldByTime(GameControl.offlineTime, false);

        // The displayed amount is floored at 1, e.g. 0.4 is shown as 1.
        if (gold <= 1)
        {
            gold = 1;
        }

        setShowText(StringUtil.showTimeByLanguage(GameControl.offlineTime, true), gold);

        closeBtn.onClick.AddListener(closeFun);

        StartCoroutine("delayClose");
    }

    IEnumerator delayClose()
    {
       
        yield return new WaitForSeconds(5);

        closeFun();

    }


    public void setShowText(string timeStr,double gold)
    {
        label1.text = timeStr;
        label2.text = "您的仙友一共为您收集了";

        showText.text = "在您离开的";
        goldText.text =StringUtil.ShowDoubleInShortString(gold);
    }

    void closeFun()
    {
        UIManager.removeUI("ui/offlineGoldUI/offlineGoldUI");
    }
}
