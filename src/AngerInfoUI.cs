/*
 * Anger information panel. It attaches itself to the main UI, fills its rows from anger config ids
 * 1 to 5, and registers its on-screen rect with the new-player help system.
 */
using UnityEngine;
using gameRes;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

//怒气介绍面板
public class AngerInfoUI : MonoBehaviour
{
    public AngerInfoCellUI[] cells;
    public Button closeBtn;

    /// <summary>
    /// Awake reparents the panel under the main UI and centres it at unit scale.
    /// </summary>
    void Awake()
    {
        this.gameObject.transform.SetParent(UIManager.MainUI.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

        RectTransform rt = this.gameObject.GetComponent<RectTransform>();
        rt.anchoredPosition = Vector2.zero;
    }

	// Use this for initialization
	void Start ()
    {
        closeBtn.onClick.AddListener(closeFun);

	    // Config ids 1 to 5 map to cells[0] to cells[4], so the cells array needs at least five
	    // entries.
	    for (int i  = 1;i<=5;i++)
        {
            AngerInfo type = GameConfig.getModel<AngerInfo>(i);
            cells[i - 1].setData(type);
        }

        Canvas canvas = this.GetComponentInParent<Canvas>();
        RectTransform childrectTransform = this.GetComponent<RectTransform>();
        Rect childrect = NewPlayerHelpManager.instance.GetCanvasRect(childrectTransform, canvas);
        // The panel's canvas rect is stored under help key 1002 for the tutorial system.
        NewPlayerHelpManager.instance.btnRectHelp.addRect(1002, childrect);
	}

    void closeFun()
    {
        UIManager.removeUI("ui/angerUI/angerInfoUI");
    }
}
