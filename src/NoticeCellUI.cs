/*
 * One notice cell: fills title, date and body text, then sizes the background to fit the body.
 * getHeight reports the vertical space the cell needs, so NoticeUI can stack cells.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoticeCellUI : MonoBehaviour {
    public Text titleText;
    public Text timeText;
    public Text contextText;
    public RectTransform contentBg;

    public void setData(NoticeData nd,int count)
    {
        titleText.text = nd.title;
        timeText.text = GameControl.ConvertIntDateTime(nd.time).ToString("yyyy-MM-dd");

        contextText.text = nd.content;

        Debug.Log(contextText.preferredHeight);

        RectTransform textRect = contextText.rectTransform;

        Vector2 v2 = contentBg.sizeDelta;

        // The text's preferred height plus twice its vertical offset gives equal margins above and
        // below. For example, preferred height 200 with offset -20 gives 240.
        v2.y = contextText.preferredHeight + Mathf.Abs(textRect.anchoredPosition.y * 2);

        // With several notices the background always takes the fitted height. A lone notice only
        // grows, keeping the prefab height when that is larger.
        if (count>1)
        {
            contentBg.sizeDelta = v2;
        }
        else
        {
            if (contentBg.sizeDelta.y < v2.y)
            {
                contentBg.sizeDelta = v2;
            }
        }

        
    }

    public int getHeight()
    {
        // Adds the background's offset from the cell top, so stacked cells don't overlap.
        return (int)(contentBg.sizeDelta.y + Mathf.Abs(contentBg.anchoredPosition.y));
    }

	
}
