/*
 * Drives a grid of luck boxes backed by LuckBoxProxy. Clicking a closed cell asks the proxy to
 * open that box: the first open is free and later ones are priced by openBoxCostDiamond. The
 * server reply arrives through openBoxCallBack and reveals that cell. A refresh reply reorders
 * sortList and closes every unopened cell. The see toggle reveals what all unopened boxes hold,
 * and Update polls the proxy about three times a second and pulses cell highlights every 1.8 s.
 */
using pritanex.game; 
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;

public class LuckBoxUI : MonoBehaviour {

    public List<LuckBoxCell> cells;
    public Toggle seeBtn;
    public Button refreshBtn;
    public Image freeImage;
    public Text timeText;

    private LuckBoxProxy lbp;
    private float delayTime = 0;
    private float delayEffect = 0;
    /// <summary>
    /// Price by the number of boxes already opened: index 0 is free, then 20, doubling each time up
    /// to 2560.
    /// </summary>
    private int[] openBoxCostDiamond = new int[9] { 0, 20, 40, 80, 160, 320, 640, 1280, 2560 };
    /// <summary>
    /// Five groups of cell indices lit together, one group per pulse: {0}, {1,3}, {2,4,6}, {5,7},
    /// {8}, filled in Awake.
    /// </summary>
    private List<List<int>> effectDataList = new List<List<int>>();
    private int effectIndex = 0;

    /// <summary>
    /// Order of cell indices that decides which unopened cell shows which remaining box when all
    /// boxes are revealed.
    /// </summary>
    private List<int> sortList = new List<int>();


    void Awake() {
        // Both handlers are removed in OnDestroy, so the static events stop calling this UI once
        // it is destroyed.
        lbp = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
        ActionManager.refreshLuckBoxData += refreshLuckBoxDataFun;
        ActionManager.openBoxCallBack += openBoxFun;

        for (int i = 0; i < cells.Count; i++) {
            // Each cell's index is its position in cells, which the box-matching code compares
            // against a box's showIndex.
            cells[i].index = i;
            cells[i].clickCell = clickFun;
            sortList.Add(i);
        }

        List<int> tmpList = new List<int>();
        tmpList.Add(0);
        effectDataList.Add(tmpList);
        tmpList = new List<int>();        
        tmpList.Add(1);
        tmpList.Add(3);
        effectDataList.Add(tmpList);
        tmpList = new List<int>();
        tmpList.Add(2);
        tmpList.Add(4);
        tmpList.Add(6);
        effectDataList.Add(tmpList);
        tmpList = new List<int>();
        tmpList.Add(5);
        tmpList.Add(7);
        effectDataList.Add(tmpList);
        tmpList = new List<int>();
        tmpList.Add(8);
        effectDataList.Add(tmpList);
    }

    void OnDestroy() {
        ActionManager.refreshLuckBoxData -= refreshLuckBoxDataFun;
        ActionManager.openBoxCallBack -= openBoxFun;
    }

    // Use this for initialization
    void Start() {
        seeBtn.onValueChanged.AddListener(seeFun);
        refreshBtn.onClick.AddListener(refreshFun);
        refreshBtnStats();
        refreshTimeText();
        effect();
    }

    void Update() {
        delayTime += Time.deltaTime;
        if (delayTime >= 0.33f) {
            // Subtracting instead of zeroing keeps the average period at 0.33 s even when a frame
            // overshoots.
            delayTime -= 0.33f;
            refreshBtnStats();
            refreshTimeText();
        }

        delayEffect += Time.deltaTime;
        if (delayEffect >= 1.8) {
            delayEffect = 0;
            effect();
        }
    }

    void effect() {
        List<int> list = effectDataList[effectIndex];
        for (int i = 0; i < list.Count; i++) {
            cells[list[i]].lightEffect();
        }
        // Wraps after the fifth group, so the pattern repeats every 9 s (5 × 1.8).
        effectIndex = (effectIndex + 1) % effectDataList.Count;
    }

    /// <summary>
    /// count must lie in 0..8, the range of openBoxCostDiamond.
    /// </summary>
    public int getCostDiamondForOpenBox(int count) {
        return openBoxCostDiamond[count];
    }

    // 开箱子
    void clickFun(int index) {
        // Clicks are ignored on opened cells and while the reveal toggle is on.
        var res = checkBoxIsOpenByShowIndex(index);

        if (res) {
            return;
        }

        if (seeBtn.isOn) {
            return;
        }

        // Example: with 2 boxes opened the cost is openBoxCostDiamond[2] = 40, which is shown in a
        // confirm box.
        var costDiamond = getCostDiamondForOpenBox(lbp.openCount);
        if (costDiamond == 0) {
            LuckBoxProxy proxy = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
            proxy.sendOpenLuckBox(index);
        } else {
            string info = "你要花费<color='#ff0000'>[XXX]</color>元宝打开宝箱吗？";
            info = info.Replace("[XXX]", costDiamond.ToString());
            UIManager.showMessageBox("打开宝箱", info, obj => {
                // The balance is checked when the player confirms, using the diamonds held at that
                // moment; if the player has too few, the pay box opens instead.
                if (costDiamond > (int) PlayerManager.instance.currentDataInfo.diamonds) {
                    UIManager.showUI("ui/mallUI/PayBoxUI");
                    return;
                }
                var lbpNow = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
                lbpNow.sendOpenLuckBox(index);
            }, index, true, true);
        }

    }

    // 一键开启
    void seeFun(bool value) {
        if (seeBtn.isOn) {
            // 打开
            allOpen();
        }
        else {
            // 关闭
            allClose();
        }
    }

    /// <summary>
    /// A refresh is free when the proxy allows it; otherwise the player needs at least 100
    /// diamonds, or the pay box opens.
    /// </summary>
    void refreshFun() {
        var canFree = lbp.canFreeFlush();
        if (canFree == false && (int) PlayerManager.instance.currentDataInfo.diamonds < 100){
            UIManager.showUI("ui/mallUI/PayBoxUI");
            return;
        }

        LuckBoxProxy proxy = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
        proxy.sendFlushLuckBox();
    }

    void refreshBtnStats() {
        var tag = lbp.canFreeFlush();
        // SetActive is called only when the state changes, not on every 0.33 s poll.
        if (freeImage.gameObject.activeSelf != tag) {
            freeImage.gameObject.SetActive(tag);
        }
    }

    void refreshTimeText() {
        var second = lbp.getTime();
        // getTime gives the seconds left until the next free refresh; zero or less clears the
        // text.
        if (second > 0) {
            timeText.text = string.Format("{0}：{1}", "免费刷新倒计时", StringUtil.showTimeHHMMSS(second));
        }
        else {
            timeText.text = string.Empty;
        }
    }

    public void setData() {
        // The comparer returns a random sign, so each call leaves sortList in an unpredictable
        // order.
        sortList.Sort(delegate(int a, int b) {
            return Random.value > 0.5f ? 1 : -1;
        });
        allClose();
        refreshBtnStats();
    }

    // 接受刷新
    void refreshLuckBoxDataFun() {
        sortList.Sort(delegate(int a, int b) {
            return Random.value > 0.5f ? 1 : -1;
        });
        allClose();
        // If the toggle was on, clearing it fires seeFun, which runs allClose a second time.
        seeBtn.isOn = false;
        refreshBtnStats();
    }

    // 打开宝箱回调
    void openBoxFun(LuckBox data) {
        for (int i = 0; i < cells.Count; i++) {
            // Matches the cell slot the server recorded for the opened box.
            if (cells[i].index == data.showIndex) {
                cells[i].openStats(data, false);
            }
        }

    }

    // 所有关闭
    void allClose() {
        // Boxes with showIndexSpecified are the opened ones. They stay revealed in their slot and
        // every other cell closes. showIndex indexes cells directly.
        LuckBox box;
        List<int> opens = new List<int>();
        for (int i = 0; i < lbp.boxList.Count; i++) {
            box = lbp.boxList[i];
            if (box.showIndexSpecified) {
                opens.Add(box.showIndex);
                cells[box.showIndex].openStats(box, false);
            }
        }
        for (int i = 0; i < cells.Count; i++) {
            if (opens.IndexOf(cells[i].index) == -1) {
                cells[i].closeStats();
            }
        }
    }

    // 全部显示
    void allOpen() {
        LuckBox box;
        List<int> opens = new List<int>();
        for (int i = 0; i < lbp.boxList.Count; i++) {
            box = lbp.boxList[i];
            if (box.showIndexSpecified) {
                opens.Add(box.showIndex);
                cells[box.showIndex].openStats(box, true);
            }
        }

        // Unopened cells take boxList entries from openCount onward, in sortList order. Example:
        // with 3 opened, the first unopened cell in sortList shows boxList[3] and the next shows
        // boxList[4].
        int j = 0;
        for (int i = 0; i < sortList.Count; i++) {
            if (opens.IndexOf(cells[sortList[i]].index) == -1) {
                cells[sortList[i]].openStats(lbp.boxList[lbp.openCount + j], false);
                j++;
            }
        }

    }

    // 检查宝箱是否已经被打开
    public bool checkBoxIsOpenByShowIndex(int index) {
        LuckBox box;
        for (int i = 0; i < lbp.boxList.Count; i++) {
            box = lbp.boxList[i];
            if (box.showIndexSpecified) {
                if (box.showIndex == index) {
                    return true;
                }
            }
        }
        return false;
    }


}
