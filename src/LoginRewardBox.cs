/*
 * Shows the seven-day login reward panel. It clones one cell per reward config id 1 to 7 into a
 * four-column grid, then asks each cell whether it is claimable and whether it is the current
 * login day. The OK button is enabled only when a claimable cell exists, and it claims through
 * that cell. The same scan runs again whenever updateLoginReward fires.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

public class LoginRewardBox : MonoBehaviour
{
    public Button closeBtn;
    public RectTransform content;
    public LoginRewardBoxListCell cell;
    public LoginRewardHeroPic hp;
    public Button okBtn;
    public MoveHelper mh;

    List<LoginRewardBoxListCell> cells;
    /// <summary>
    /// Index of the claimable cell, or -1 when there is none. If several cells report true, the
    /// last one wins.
    /// </summary>
    int selectedIndex = -1;

    void Awake()
    {
        transform.SetParent(UIManager.MainUI.transform, false);
        ActionManager.updateLoginReward += updateStats;
    }

	void OnDestroy ()
    {
        ActionManager.updateLoginReward -= updateStats;

        // This runs on teardown, so the offline gold panel opens however this panel is removed.
        if (GameControl.offlineTime > 0)
        {
            UIManager.showUI("ui/offlineGoldUI/offlineGoldUI");
        }
    }

    void Start ()
    {
        hp.setHeroId(1024);

        okBtn.onClick.AddListener(okFun);
        closeBtn.onClick.AddListener(closeFun);

        cells = new List<LoginRewardBoxListCell>();
        createList();
    }

    void okFun()
    {
        if (selectedIndex != -1)
        {
            // The claim goes through the selected cell, which sends the amounts it computed in
            // setData.
            cells[selectedIndex].sendMsg();
        }
    }

    void closeFun()
    {
        UIManager.removeUI("ui/welfareUI/loginRewardBox");
    }

    void createList()
    {
        gameRes.LoginReward res;
        LoginRewardBoxListCell tempCell;
        RectTransform rect;
        Vector2 temp;
        float startX = 30f;
        float startY = 30f;
        float spaceX = 1f;
        float spaceY = 1f;

        int index = -1;

        for (int i = 1; i <= 7; i++)
        {
            res = GameConfig.getModel<gameRes.LoginReward>(i);

            GameObject obj = Instantiate(cell.gameObject);
            obj.transform.SetParent(content, false);
            tempCell = obj.GetComponent<LoginRewardBoxListCell>();
            tempCell.setData(res);
            cells.Add(tempCell);

            rect = (RectTransform)obj.transform;

            temp = rect.anchoredPosition;
            // The column is (i - 1) % 4 and the row is (i - 1) / 4. For i = 6 that gives column 1
            // and row 1, so x = 30 + (width + 1) and y = -(30 + (height + 1)).
            temp.x = startX + ((i - 1) % 4) * (rect.rect.size.x + spaceX);
            temp.y = -(startY + ((i - 1) / 4) * (rect.rect.size.y + spaceY));
            rect.anchoredPosition = temp;

            if (tempCell.updateStats())
            {
                selectedIndex = cells.Count - 1;
            }

            if (tempCell.today())
            {
                index = cells.Count - 1;
            }
        }
        // The template is hidden only after cloning, so the clones stay active.
        cell.gameObject.SetActive(false);

        if (selectedIndex != -1)
        {
            okBtn.interactable = true;
        }
        else
        {
            okBtn.interactable = false;
        }

        if (index != -1)
        {
            updateMoveHelperXY(index);
        }
    }

    void updateMoveHelperXY(int index)
    {
        RectTransform rect = (RectTransform)cells[index].transform;

        // Puts the helper at the cell's centre, half a width right and half a height down. For
        // example, y = -30 with a height of 100 gives -80.
        mh.pos.x = rect.anchoredPosition.x + rect.rect.size.x / 2;
        mh.pos.y = -(-rect.anchoredPosition.y + rect.rect.size.y / 2);
        // Making it the last sibling draws it above the cells.
        mh.transform.SetAsLastSibling();
    }

    private void updateStats()
    {
        int index = -1;
        // Clearing this first disables OK once no cell is claimable any more.
        selectedIndex = -1;
        LoginRewardBoxListCell tempCell;
        for (int i = 0; i < cells.Count; i++)
        {
            tempCell = cells[i];
            if (tempCell.updateStats())
            {
                selectedIndex = i;
            }

            if (tempCell.today())
            {
                index = i;
            }
        }
        if (selectedIndex != -1)
        {
            okBtn.interactable = true;
        }
        else
        {
            okBtn.interactable = false;
        }

        if (index != -1)
        {
            updateMoveHelperXY(index);
        }
    }
}
