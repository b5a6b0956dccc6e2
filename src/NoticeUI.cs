/*
 * Notice board that shows a list of NoticeData as stacked NoticeCellUI copies cloned from a hidden
 * template cell. The list comes either from setData or from a parsed local notice file, queried
 * with the platform name and the current time. Both buttons remove the screen. closeAction runs
 * once when the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class NoticeUI : MonoBehaviour {

    public Text loadingText;
    public RectTransform cellRectTransform;

    public RectTransform content;

    public Button closeBtn;
    public Button okBtn;

    /// <summary>
    /// Set on destroy so the asynchronous load callback stops if the screen is already gone.
    /// </summary>
    bool isDestroy;

    public System.Action closeAction;


	void Awake () {
        cellRectTransform.gameObject.SetActive(false);
	}

	void OnDestroy () {
        isDestroy = true;

        if (closeAction != null)
        {
            closeAction();

            // Cleared after running so it can't fire a second time.
            closeAction = null;
        }
    }
	
	void Start () {
        closeBtn.onClick.AddListener(closeFun);
        okBtn.onClick.AddListener(okFun);
	}

    void closeFun()
    {
        UIManager.removeUI("ui/noticeUI/noticeUI");
    }

    void okFun()
    {
        UIManager.removeUI("ui/noticeUI/noticeUI");
    }

    void loadNotice()
    {
        LoaderManager.instance.loadLocalTextAssets(PathConst.RESOURCE_PATH + "notice.bytes", noticeCompleteFun);
    }

    void noticeCompleteFun(string txt)
    {
        if (isDestroy)
        {
            return;
        }
        NoticeParse.startParse(txt);

        List<NoticeData> noticeList = new List<NoticeData>();

        int time = 0;
        System.DateTime now = System.DateTime.Now;

        // Converts the current local time to an int timestamp, passed to NoticeParse.getData
        // together with the lowercased platform name.
        time = System.Convert.ToInt32(GameControl.ConvertDateTimeInt(now));

        NoticeParse.getData(noticeList, GameControl.currentPlatform.ToString().ToLower(), time);

        Debug.Log("notice:" + noticeList.Count);

        showList(noticeList);

    }

    public void setData(List<NoticeData> datas)
    {
        showList(datas);
    }


    void showList(List<NoticeData> datas)
    {
        loadingText.gameObject.SetActive(false);
        // The template is activated so clones start active, and it is hidden again after the loop.
        cellRectTransform.gameObject.SetActive(true);

        // hs accumulates cell heights, and each cell is placed at y = -hs. For example, heights
        // 120 and 90 put the cells at 0 and -120, and the content height becomes 210.
        int hs = 0;
        Vector2 v2;

        for (int i = 0; i < datas.Count; i++)
        {
            GameObject go = GameObject.Instantiate(cellRectTransform.gameObject);
            go.transform.SetParent(cellRectTransform.parent,false);
            NoticeCellUI ncu = go.GetComponent<NoticeCellUI>();
            // Passing the count lets a lone cell keep a larger prefab height.
            ncu.setData(datas[i], datas.Count);


            //set pos
            RectTransform rect = (RectTransform)ncu.transform;

            v2 = rect.anchoredPosition;
           
            v2.y = -hs;
            
            rect.anchoredPosition  = v2;

            hs += ncu.getHeight();
        }

        v2 = content.sizeDelta;
        v2.y = hs;
        content.sizeDelta = v2;

        cellRectTransform.gameObject.SetActive(false);
    }
	
}
