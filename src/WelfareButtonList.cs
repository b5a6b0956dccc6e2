/*
 * Builds a vertical list of toggle cells, one per welfare category returned by WelfareHelper, and
 * reports the chosen category through selectedWelfareType. The categories are fetched in Awake.
 * The cells are cloned and stacked in Start, and the first selection is made right after that, so
 * setTabType must be called before Start to change which tab opens first. Each cell calls back
 * into selectedListCell, which forwards only changes of selection.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class WelfareButtonList : MonoBehaviour
{
    public RectTransform content;
    public WelfareButtonListCell cell;

    /// <summary>
    /// Cells are kept in creation order, the same order as btnList, and selectedCell searches them
    /// linearly.
    /// </summary>
    private List<WelfareButtonListCell> listCells = new List<WelfareButtonListCell>();
    private List<WelfareType> btnList;
    public Action<WelfareType> selectedWelfareType;
    private WelfareType _setTabType;
    private WelfareButtonListCell _seletedWelfareButtonListCell;

    void Awake()
    {
        btnList = WelfareHelper.getList();
    }

    void OnDestroy()
    {
        btnList.Clear();
    }

    void Start()
    {
        createListCell();
    }

    /// <summary>
    /// 创建列表
    /// </summary>
    private void createListCell()
    {
        // The template is enabled while cloning so that every copy starts active, then hidden
        // again. Cells stack downward from the top: three 60-unit cells sit at y 0, -60 and -120,
        // and content grows to 180.
        cell.gameObject.SetActive(true);
        GameObject itemGo;
        RectTransform itemRect;
        Vector2 pos;
        float h = 0;
        for (int i = 0; i < btnList.Count; i++)
        {
            itemGo = GameObject.Instantiate(cell.gameObject) as GameObject;
            itemGo.transform.SetParent(content, false);
            itemRect = itemGo.transform as RectTransform;
            pos = itemRect.anchoredPosition;
            pos.y = -h;
            h += itemRect.sizeDelta.y;
            itemRect.anchoredPosition = pos;

            WelfareButtonListCell clo = itemGo.GetComponent<WelfareButtonListCell>();
            listCells.Add(clo);
            clo.setData(btnList[i]);
            clo.selected = selectedListCell;
        }
        pos = content.sizeDelta;
        pos.y = h;
        content.sizeDelta = pos;
        cell.gameObject.SetActive(false);

        // When no tab was requested this needs at least one category. If a requested type has no
        // cell, nothing is selected.
        if (_setTabType == WelfareType.WelfareType_none)
        {
            listCells[0].selectedCell();
        }
        else
        {
            selectedCell(_setTabType);
        }
    }

    public void setTabType(WelfareType type)
    {
        _setTabType = type;
    }

    /// <summary>
    /// 手动选择
    /// </summary>
    /// <param name="type"></param>
    private void selectedCell(WelfareType type)
    {
        WelfareButtonListCell cloo;
        for (int i = 0; i < listCells.Count; i++)
        {
            cloo = listCells[i];
            if (cloo.type() == type)
            {
                cloo.selectedCell();
                break;
            }
        }
    }

    /// <summary>
    /// Repeat notices for the cell that is already selected are dropped, so one selection reaches
    /// listeners only once.
    /// </summary>
    private void selectedListCell(WelfareButtonListCell cell)
    {
        if (_seletedWelfareButtonListCell != cell)
        {
            _seletedWelfareButtonListCell = cell;
            if (selectedWelfareType != null)
            {
                selectedWelfareType(_seletedWelfareButtonListCell.type());
            }
        }
    }
}
