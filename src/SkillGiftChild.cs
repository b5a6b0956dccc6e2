/*
 * Builds the skill gift list. Start clones the giftCell template once per configured gift, fills
 * each clone and hides the template. resetContentSize then sets the scroll content height from the
 * number of visible cells, so cells hidden by their own setData add no height.
 */
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;

public class SkillGiftChild : MonoBehaviour {
    public GridLayoutGroup contentGridLayout;
    public RectTransform giftCell;

    private List<SkillGiftInfoCell> _childs;

    void Awake() {
        _childs = new List<SkillGiftInfoCell>();
    }

    // Use this for initialization
    void Start() {
        // The template is made active so clones start active; each clone's setData may still hide
        // it.
        giftCell.gameObject.SetActive(true);
        GameObject go;
        SkillGiftInfoCell child;
        var gifts = GameControl.gameConfig.skillGifts;
        for (int i = 0; i < gifts.Count; i++) {
            go = GameObject.Instantiate(giftCell.gameObject) as GameObject;
            go.transform.SetParent(giftCell.parent, false);
            child = go.GetComponent<SkillGiftInfoCell>();
            _childs.Add(child);
            child.setData(gifts[i]);
        }
        giftCell.gameObject.SetActive(false);
        resetContentSize();
    }

    public void resetContentSize() {
        RectTransform child;
        RectTransform content = null;
        // Counts one row per visible cell. Example: a cell height of 100 with spacing 10 gives 110
        // per row, so 3 visible cells make the content 330 high.
        var cellHeight = contentGridLayout.cellSize.y + contentGridLayout.spacing.y;
        float height = 0;
        for (int i = 0; i < _childs.Count; i++) {
            child = _childs[i].transform as RectTransform;
            if (child.gameObject.activeSelf) {
                content = child.parent as RectTransform;
                height += cellHeight;
            }
        }

        // With no visible cell, content stays null and the size is left unchanged.
        if (content != null) {
            var size = content.sizeDelta;
            size.y = height;
            content.sizeDelta = size;
        }
    }

}
