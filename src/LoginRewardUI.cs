/*
 * Stacks one LoginRewardListCell per reward config id 1 to 7 from the top of the content. It sizes
 * the content to their total height. Every row's state is refreshed whenever updateLoginReward
 * fires.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

public class LoginRewardUI : MonoBehaviour
{
    public RectTransform content;
    public LoginRewardListCell cell;

    List<LoginRewardListCell> cells;
    
    void Awake()
    {
        ActionManager.updateLoginReward += updateStats;
    }

    private void OnDestroy()
    {
        ActionManager.updateLoginReward -= updateStats;
    }

    void Start ()
    {
        cells = new List<LoginRewardListCell>();
        createList();
    }

    void createList()
    {
        gameRes.LoginReward res;
        LoginRewardListCell tempCell;
        RectTransform rect;
        Vector2 temp;

        float totalHeight = 0;
        
        for (int i = 1; i <= 7; i++)
        {
            res = GameConfig.getModel<gameRes.LoginReward>(i);

            GameObject obj = Instantiate(cell.gameObject);
            obj.transform.SetParent(content, false);
            tempCell = obj.GetComponent<LoginRewardListCell>();
            tempCell.setData(res);
            cells.Add(tempCell);

            rect = (RectTransform)obj.transform;

            temp = rect.anchoredPosition;
            
            // Each row starts where the previous ones end. With heights of 100, the rows sit at 0,
            // -100, up to -600.
            temp.y = -totalHeight;
            rect.anchoredPosition = temp;

            totalHeight += rect.sizeDelta.y;

            tempCell.updateStats();
        }
        // Hiding the template after cloning keeps the clones active.
        cell.gameObject.SetActive(false);
        
        temp = content.sizeDelta;
        temp.y = totalHeight;
        // Setting the content height to the sum lets a scroll view reach the last row.
        content.sizeDelta = temp;
    }

    private void updateStats()
    {
        LoginRewardListCell tempCell;
        for (int i = 0; i < cells.Count; i++)
        {
            tempCell = cells[i];
            tempCell.updateStats();
        }
    }
}
