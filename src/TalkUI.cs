/*
 * Places the tutorial speech bubble at the step's talkPos with y negated, fixes the text width at
 * 300 and sizes the background around the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalkUI : MonoBehaviour {

    public Image talkBg;
    public Text talkText;
	
    public void setData(NewPlayerDataInfo npdi)
    {
        RectTransform rect = this.gameObject.GetComponent<RectTransform>();

        Vector2 v2 = npdi.talkPos;
        // talkPos y is measured downward, while anchored y grows upward.
        v2.y = -1 * v2.y;
        rect.anchoredPosition = v2;

        float WID = 300;

        v2 = talkText.rectTransform.sizeDelta;
        v2.x = WID;
        talkText.rectTransform.sizeDelta = v2;
        talkText.text = npdi.talkStr;

        v2 = talkBg.rectTransform.sizeDelta;
        // The background is padded 140 wide and 56 tall, with a minimum height of 300. For
        // example, text 150 tall gives 206, which is raised to 300.
        v2.x = talkText.rectTransform.sizeDelta.x + 140;
        v2.y = talkText.preferredHeight + 56;

        if (v2.y<300)
        {
            v2.y = 300;
        }

        talkBg.rectTransform.sizeDelta = v2;

    }
}
