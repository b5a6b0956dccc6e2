/*
 * Fills the trophy list once on Start, using the trophy manager's data and the trophyCell
 * template. It then refreshes the player's diamond count every fifth frame.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// 成就UI
/// </summary>
public class TrophyUI : MonoBehaviour
{

    public Text diamondText;

    public List list;

    [SerializeField]
    private RectTransform trophyCell;

    private int count = 0;

    void Awake()
    {

    }

    void closeFun()
    {
        UIManager.removeUI("ui/trophyUI/trophyUI");
    }
    
    // Use this for initialization
    void Start()
    {
        // The list is cleared and given its cell template before Data is called, so new cells are
        // built from trophyCell.
        list.clearAll();
        list.cellRender = trophyCell;
        list.Data(TrophyManager.instance.GetTrophyDataInfoList());
        refreshText();
    }

    void Update()
    {
        count++;
        if (count >= 5)
        {
            count = 0;
            refreshText();
        }
    }

    void refreshText()
    {
        diamondText.text = PlayerManager.instance.currentDataInfo.diamonds.ToString();
    }
}
