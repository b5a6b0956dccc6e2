/*
 * Shows a long data list in a Unity ScrollRect using a small, reused pool of cell copies laid out
 * as a grid on the content. Data sizes the content for every item, fills the pool and binds each
 * cell through its ListCell. LateUpdate then moves whole rows or columns of cells from one end of
 * the pool to the other as the content scrolls, and rebinds them to new indices. addTabData keeps
 * one pool per tab key and hides the current pool before switching. moveOneCell and scrollEffect
 * animate the content toward a cell, and a drag stops that animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class List : MonoBehaviour, IBeginDragHandler
{

    private enum Direction
    {
        Horizontal,
        Vertical
    }

    [SerializeField]
    public RectTransform cellRender;
    /// <summary>
    /// Grid size of one visible page. In both directions x is the number of rows and y the number
    /// of columns, as getPosByIndex and setBound read it.
    /// </summary>
    [SerializeField]
    Vector2 m_Page;

    [SerializeField]
    Direction direction = Direction.Horizontal;

    /// <summary>
    /// Extra lines of cells beyond one page, added along the scroll axis by InstantiateSize.
    /// </summary>
    [SerializeField, Range(4, 10)]
    int m_BufferNo;           // 实例化数

    /// <summary>
    /// Active pool of cell copies, kept in display order: its first entry holds the lowest bound
    /// index, and LateUpdate rotates whole lines of it.
    /// </summary>
    List<RectTransform> m_InstantiateItems = new List<RectTransform>();

    // 数据列表
    IList m_Datas;

    // 位置缓存
    float m_PrevPos = 0;

    // 当前显示的下标索引
    int m_CurrentIndex = 0;

    /// <summary>
    /// Scroll offset that Data restores after laying out; clearAll and changePos set it.
    /// </summary>
    private Vector2 _lastPos;

    /// <summary>
    /// Pools of cell copies keyed by tab. A list stays here while another tab is shown, so its
    /// cells can be reused later.
    /// </summary>
    private Dictionary<string, List<RectTransform>> tabDic = new Dictionary<string, List<RectTransform>> { };


    UnityEngine.UI.ScrollRect m_ScrollRect;

    //visible area size.
    Vector2 viewPortSize;
    //content
    RectTransform scrollContent;

    /// <summary>
    /// Falls back to 100 by 100 when no template is set.
    /// </summary>
    public Vector2 CellRect
    {
        get
        {
            return cellRender != null ? cellRender.sizeDelta : new Vector2(100f, 100f);
        }
    }
    /// <summary>
    /// Size of one cell along the scroll axis: width for horizontal, height for vertical.
    /// </summary>
    public float CellScale
    {
        get
        {
            return direction == Direction.Horizontal ? CellRect.x : CellRect.y;
        }
    }
    /// <summary>
    /// Content offset on the scroll axis. Scrolling forward makes it negative for horizontal and
    /// positive for vertical, and scale evens out that difference.
    /// </summary>
    public float DirectionPos
    {
        get
        {
            return direction == Direction.Horizontal ? scrollContent.anchoredPosition.x : scrollContent.anchoredPosition.y;
        }
    }

    public Vector2 lastPos
    {
        get
        {
            return scrollContent.anchoredPosition;
        }
    }

    Vector2 m_InstantiateSize = Vector2.zero;
    /// <summary>
    /// Rows and columns of cells to create: a page plus m_BufferNo extra columns (horizontal) or
    /// rows (vertical). Example: a 3 by 4 page with buffer 4, scrolling horizontally, gives 3 by 8,
    /// so InstantiateCount is 24. It is computed on first read and cached afterwards.
    /// </summary>
    public Vector2 InstantiateSize
    {
        get
        {
            if (m_InstantiateSize == Vector2.zero)
            {
                float x, y;
                if (direction == Direction.Horizontal)
                {
                    x = m_Page.x;
                    y = m_Page.y + m_BufferNo;
                }
                else
                {
                    x = m_Page.x + m_BufferNo;
                    y = m_Page.y;
                }
                m_InstantiateSize = new Vector2(x, y);
            }
            return m_InstantiateSize;
        }
    }
    public int PageCount
    {
        get
        {
            return (int)m_Page.x * (int)m_Page.y;
        }
    }
    /// <summary>
    /// Cells in one line across the scroll axis, which is how many LateUpdate moves at a time: rows
    /// for horizontal, columns for vertical.
    /// </summary>
    public int PageScale
    {
        get
        {
            return direction == Direction.Horizontal ? (int)m_Page.x : (int)m_Page.y;
        }
    }
    public int InstantiateCount
    {
        get
        {
            return (int)InstantiateSize.x * (int)InstantiateSize.y;
        }
    }

    int count;

    /// <summary>
    /// Reads the viewport size from the ScrollRect's own rect and enables only the configured axis.
    /// The template is hidden, so clones start inactive until updateItem turns them on.
    /// </summary>
    protected void Awake()
    {
        m_ScrollRect = this.GetComponent<ScrollRect>();
        var rt = (RectTransform)m_ScrollRect.transform;

        viewPortSize = rt.rect.size;     //viewport

        m_ScrollRect.horizontal = direction == Direction.Horizontal;
        m_ScrollRect.vertical = direction == Direction.Vertical;

        scrollContent = m_ScrollRect.content;

        cellRender.gameObject.SetActive(false);
    }

    /// <summary>
    /// Destroys the cells of every tab pool; m_InstantiateItems is only cleared.
    /// </summary>
    protected void OnDestroy()
    {
        //清理字典
        if (tabDic != null)
        {
            foreach (List<RectTransform> list in tabDic.Values)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    GameObject.Destroy(list[i].gameObject);
                }
                list.Clear();
            }

            tabDic.Clear();
            tabDic = null;
        }

        m_InstantiateItems.Clear();
    }

    /// <summary>
    /// Creates the tab's pool on first use. The outgoing pool's cells are only hidden, not
    /// destroyed, so Data can reuse them when that tab comes back.
    /// </summary>
    public void addTabData(string tabType, object data)
    {
        List<RectTransform> instantiateItems;
        if (!tabDic.ContainsKey(tabType))
        {
            instantiateItems = new List<RectTransform>();
            tabDic.Add(tabType, instantiateItems);
        }
        else
        {
            instantiateItems = tabDic[tabType];
        }

        for (int i = 0; i < m_InstantiateItems.Count; i++)
        {
            m_InstantiateItems[i].gameObject.SetActive(false);
        }
        m_InstantiateItems = instantiateItems;

        this.Data(data);
    }

    /// <summary>
    /// Resets scroll tracking to the first line so cells can be placed from index 0. It then sizes
    /// the content to fit every item, never smaller than one page. The pool grows to
    /// InstantiateCount when the data exceeds it; otherwise it holds exactly one cell per item.
    /// </summary>
    public void Data(object data)
    {
        RectTransform rt = (RectTransform)m_ScrollRect.transform;
        viewPortSize = rt.rect.size;     //viewport

        m_Datas = data as IList;

        m_CurrentIndex = 0;
        m_PrevPos = 0;
        scrollContent.anchoredPosition = Vector2.zero;

        if (m_Datas.Count > PageCount)
        {
            setBound(getRectByNum(m_Datas.Count));
        }
        else
        {
            setBound(m_Page);
        }

        // 创建满
        if (m_Datas.Count > InstantiateCount)
        {
            while (m_InstantiateItems.Count < InstantiateCount)
            {
                createItem(m_InstantiateItems.Count);
            }
        }
        else
        {
            while (m_InstantiateItems.Count > m_Datas.Count)
            {
                removeItem(m_InstantiateItems.Count - 1);
            }

            while (m_InstantiateItems.Count < m_Datas.Count)
            {
                createItem(m_InstantiateItems.Count);
            }
        }

        for (int i = 0; i < m_InstantiateItems.Count; i++)
        {
            m_InstantiateItems[i].anchoredPosition = getPosByIndex(i);
            updateItem(i, m_InstantiateItems[i].gameObject);
        }

        // Restoring the saved offset leaves m_PrevPos at 0, so the next LateUpdate recycles lines
        // forward until the cells match this offset.
        this.scrollContent.anchoredPosition = this._lastPos;
    }
    public void changePos(Vector2 v) {
       this._lastPos = v;
    }

    void createItem(int index)
    {
        RectTransform item = GameObject.Instantiate(cellRender);
        item.SetParent(scrollContent);
        item.localScale = Vector3.one;
        // Top-left anchors and pivot make getPosByIndex offsets count from the content's top-left
        // corner.
        item.anchorMax = Vector2.up;
        item.anchorMin = Vector2.up;
        item.pivot = Vector2.up;
        item.name = "item" + index;
        m_InstantiateItems.Add(item);
    }

    /// <summary>
    /// Remove drops the first list entry equal to the item, then its GameObject is destroyed.
    /// </summary>
    void removeItem(int index)
    {
        RectTransform item = m_InstantiateItems[index];
        m_InstantiateItems.Remove(item);
        GameObject.Destroy(item.gameObject);
    }

    /// <summary>
    /// Saves the current offset for the next Data call and scrolls back to the start. The cells
    /// themselves are not moved or rebound here.
    /// </summary>
    public void clearAll()
    {
        if (scrollContent == null)
        {
            return;
        }

        this._lastPos = scrollContent.anchoredPosition;
        m_CurrentIndex = 0;
        m_PrevPos = 0;
        scrollContent.anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// Rows and columns needed for num items, keeping the page's fixed cross-axis count. Example:
    /// 10 items, 3 rows, horizontal: ceil(10 / 3) = 4 columns, giving (3, 4).
    /// </summary>
    Vector2 getRectByNum(int num)
    {
        return direction == Direction.Horizontal ? new Vector2(m_Page.x, Mathf.CeilToInt(num / m_Page.x)) : new Vector2(Mathf.CeilToInt(num / m_Page.y), m_Page.y);
    }

    /// <summary>
    /// bound is (rows, columns), so its y scales the cell width.
    /// </summary>
    void setBound(Vector2 bound)
    {
        scrollContent.sizeDelta = new Vector2(bound.y * CellRect.x, bound.x * CellRect.y);
    }

    /// <summary>
    /// Target offset written by moveOneCell and copied by scrollEffect when it starts.
    /// </summary>
    Vector2 _scPos;

    /// <summary>
    /// A user drag stops any running moveOneCell animation.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        StopCoroutine("scrollEffect");
    }

    /// <summary>
    /// Tells whether the cell at index sits within half a cell of the last full slot at the
    /// viewport's far edge. Example: viewport 400, cell 100, content x -200: a cell placed at x 500
    /// lands at 300, which equals 400 - 100, so the method returns true.
    /// </summary>
    public bool checkItemPos(int index)
    {
        float cellSize = CellScale / 2;
        Vector2 item = getPosByIndex(index);

        if (direction == Direction.Horizontal)
        {
            item.x = item.x + scrollContent.anchoredPosition.x;
            float distance = viewPortSize.x - CellScale;
            float subDis = distance - item.x;
            if (subDis < cellSize && subDis > -cellSize)
            {
                return true;
            }
        }
        else if (direction == Direction.Vertical)
        {
            // Cell y is negative below the top, while content y grows as the list scrolls down, so
            // this gives the cell's distance below the viewport top.
            item.y = Mathf.Abs((float)item.y) - (float)scrollContent.anchoredPosition.y;
            float distance = viewPortSize.y - (float)CellScale;
            float subDis = distance - item.y;
            if (subDis < cellSize && subDis > -cellSize)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sets _scPos so the line after index ends at the far edge, clamps it to the largest scroll
    /// offset, and restarts the animation. It does nothing when the content is smaller than the
    /// viewport. index is used as a line position and is not divided by the rows or columns.
    /// </summary>
    public void moveOneCell(int index)
    {
        float CellScale = this.CellScale;
        _scPos = scrollContent.anchoredPosition;
        Vector2 maxSize = scrollContent.rect.size - viewPortSize;

        if (direction == Direction.Horizontal)
        {
            if (maxSize.x < 0)
            {
                return;
            }
            // Puts the cell after index at the far edge. Example: cell 100, viewport 400, index 5
            // gives -300.
            _scPos.x = -((index + 2) * CellScale - viewPortSize.x);
            if (_scPos.x < -maxSize.x)
            {
                _scPos.x = -maxSize.x;
            }
        }
        else if (direction == Direction.Vertical)
        {
            if (maxSize.y < 0)
            {
                return;
            }
            _scPos.y = (index + 2) * CellScale - viewPortSize.y;
            if (_scPos.y > maxSize.y)
            {
                _scPos.y = maxSize.y;
            }
        }

        // Stopping by name first keeps only one animation running; this works because the
        // animation is also started by name.
        StopCoroutine("scrollEffect");
        StartCoroutine("scrollEffect");
    }

    /// <summary>
    /// Copies the target when it starts and ends only on an exact match. Each step moves forward
    /// only, so a target behind the current offset is reached through the clamp in a single frame.
    /// </summary>
    IEnumerator scrollEffect()
    {
        var tempPos = _scPos;
        while (scrollContent.anchoredPosition.x != tempPos.x || scrollContent.anchoredPosition.y != tempPos.y)
        {
            yield return new WaitForEndOfFrame();

            Vector2 tgt = scrollContent.anchoredPosition;
            if (direction == Direction.Horizontal)
            {
                // Moves only in the negative direction at 300 units per second.
                tgt.x -= 300 * Time.deltaTime;

                if (tgt.x < tempPos.x)
                {
                    tgt.x = tempPos.x;
                }
            }
            if (direction == Direction.Vertical)
            {
                tgt.y += 300 * Time.deltaTime;
                if (tgt.y > tempPos.y)
                {
                    tgt.y = tempPos.y;
                }
            }
            scrollContent.anchoredPosition = tgt;
        }
    }

    /// <summary>
    /// How far the first pooled line may fall behind before forward recycling stops: lines needed
    /// minus lines in a page, times CellScale. Example: 20 items, 3 rows, 4 columns, cell 100,
    /// horizontal: 7 - 4 = 3 lines, so 300. The value is zero or negative when the data fits in a
    /// page.
    /// </summary>
    public float MaxPrevPos
    {
        get
        {
            var rect = getRectByNum(m_Datas.Count);
            float result;
            if (direction == Direction.Horizontal)
            {
                result = rect.y - m_Page.y;
            }
            else
            {
                result = rect.x - m_Page.x;
            }
            return result * CellScale;
        }
    }
    /// <summary>
    /// Sign that makes forward scrolling negative on both axes, matching m_PrevPos.
    /// </summary>
    public float scale
    {
        get
        {
            return direction == Direction.Horizontal ? 1 : -1;
        }
    }

    /// <summary>
    /// m_PrevPos is the offset of the first pooled line, and m_CurrentIndex is its line number.
    /// When the view is more than two cells past that line, the first line moves to the end. When
    /// it is less than one cell past, the last line moves to the front. Example: cell 100, offset
    /// -250 and m_PrevPos 0 recycle once to -100; then -150 is in neither range. The stops use
    /// return, so the backward pass is skipped that frame.
    /// </summary>
    void LateUpdate()
    {
        // 往后
        while (scale * DirectionPos - m_PrevPos < -CellScale * 2)
        {
            // 到最后了
            if (m_PrevPos <= -MaxPrevPos)
                return;

            // 创建一页
            m_PrevPos -= CellScale;

            List<RectTransform> list = m_InstantiateItems.GetRange(0, PageScale);
            m_InstantiateItems.RemoveRange(0, PageScale);
            m_InstantiateItems.AddRange(list);

            for (int i = 0; i < list.Count; i++)
            {
                // The pool covers indices from m_CurrentIndex * PageScale onward, so Count past
                // that start is the first index after its end.
                moveItemToIndex(m_CurrentIndex * PageScale + m_InstantiateItems.Count + i, list[i]);
            }

            m_CurrentIndex++;
        }

        // 往前
        while (scale * DirectionPos - m_PrevPos > -CellScale)
        {
            // 往最前面
            if (Mathf.RoundToInt(m_PrevPos) >= 0)
                return;

            m_PrevPos += CellScale;

            m_CurrentIndex--;
            if (m_CurrentIndex < 0)
                return;

            // 创建一页
            List<RectTransform> list = m_InstantiateItems.GetRange(m_InstantiateItems.Count - PageScale, PageScale);
            m_InstantiateItems.RemoveRange(m_InstantiateItems.Count - PageScale, PageScale);
            m_InstantiateItems.InsertRange(0, list);

            for (int i = 0; i < list.Count; i++)
            {
                moveItemToIndex(m_CurrentIndex * PageScale + i, list[i]);
            }
        }
    }

    void moveItemToIndex(int index, RectTransform item)
    {
        item.anchoredPosition = getPosByIndex(index);
        updateItem(index, item.gameObject);
    }

    /// <summary>
    /// Fills a column top to bottom for horizontal and a row left to right for vertical. Example:
    /// horizontal, 3 rows, index 7 is row 1, column 2, giving (2 * width, -height).
    /// </summary>
    Vector2 getPosByIndex(int index)
    {
        float x, y;
        if (direction == Direction.Horizontal)
        {
            x = index % m_Page.x;
            y = Mathf.FloorToInt(index / m_Page.x);
        }
        else
        {
            x = Mathf.FloorToInt(index / m_Page.y);
            y = index % m_Page.y;
        }
        return new Vector2(y * CellRect.x, -x * CellRect.y);
    }

    /// <summary>
    /// Indices past the data hide the cell instead of binding it. Visible cells must carry a
    /// ListCell component.
    /// </summary>
    void updateItem(int index, GameObject item)
    {
        bool active = index < m_Datas.Count;
        if (item.activeSelf != active)
        {
            item.SetActive(active);
        }

        if (item.activeSelf)
        {
            ListCell ele = item.GetComponent<ListCell>();
            ele.updateData(index, m_Datas[index]);
        }
    }

}
