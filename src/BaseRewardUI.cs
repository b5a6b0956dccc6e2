/*
 * Reward popup that parents itself under UIManager.EffectUI and spins a light image. setData
 * clones the hidden RewardCellUI template once per RewardData and lays the clones out in rows of
 * three, centred in the template's parent. The close button removes the popup through UIManager by
 * its resource path.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BaseRewardUI : MonoBehaviour {
    public Button closeBtn;
    public Sprite goldSprite;
    public Sprite diamondSprite;
    public Sprite relicsSprite;
    public Sprite weaponSprite;
    public Sprite fairySprite;
    public Sprite shopSkillSprite;
    public Image lightImage;
    public RewardCellUI cellUI;

    Sprite[] _ss;
    void Awake()
    {
        gameObject.transform.SetParent(UIManager.EffectUI.transform);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        RectTransform rt = gameObject.GetComponent<RectTransform>();
        rt.anchoredPosition = Vector2.zero;

        // setData indexes this array with (int)rd.type, so the order must follow the RewardType
        // values.
        _ss = new Sprite[] { goldSprite, diamondSprite, relicsSprite, weaponSprite, fairySprite, shopSkillSprite};
    }

    void Start()
    {
        // One full turn of -360 degrees every 6 seconds, looping with linear easing.
        iTween.RotateAdd(lightImage.gameObject, iTween.Hash("time", 6.0f, "easetype", "linear", "z", -360, "looptype", "loop"));
        cellUI.gameObject.SetActive(false);
        closeBtn.onClick.AddListener(closeFun);
    }

    public void setData( List<RewardData> list)
    {
        GameObject go;
        RectTransform rt;
        RewardData rd;

        // Rows are rounded up: 7 rewards give 7 / 3 = 2, plus one for the remainder, so 3 rows.
        int num = list.Count / 3;
        if (list.Count % 3 > 0)
        {
            num++;
        }

        rt = cellUI.gameObject.GetComponent<RectTransform>();
        // Despite the names, maxWidth holds the grid height (rows × cell height) and maxHeight the
        // grid width (one cell for a single reward, otherwise three).
        float maxWidth = rt.sizeDelta.y * num;
        float maxHeight = list.Count <= 1 ? rt.sizeDelta.x : rt.sizeDelta.x * 3;

        rt =(RectTransform)cellUI.transform.parent;
        // These become the left and top margins. Example: parent width 600 with three 150-wide
        // cells gives (600 - 450) / 2 = 75.
        maxHeight = (rt.sizeDelta.x - maxHeight) / 2;//左右边距一样
        maxWidth = (rt.sizeDelta.y - maxWidth) /2;//上下边距一样

        for (int i = 0; i < list.Count; i++)
        {
            rd = list[i];

            go = (GameObject)Instantiate(cellUI.gameObject);
            go.SetActive(true);
            rt = go.GetComponent<RectTransform>();
            rt.SetParent(cellUI.transform.parent);
            rt.localScale = Vector3.one;
            Vector2 pos = rt.anchoredPosition;
            // Reward i goes to column i % 3 and row i / 3, with y growing downward. Example: i = 4
            // lands at column 1, row 1.
            pos.x = maxHeight + (i%3) * rt.sizeDelta.x;
            pos.y = -maxWidth - (i/3) * rt.sizeDelta.y;
            rt.anchoredPosition = pos;

            RewardCellUI rcu = go.GetComponent<RewardCellUI>();
            rcu.setData(_ss[(int)rd.type], rd);
        }
    }

    void closeFun()
    {
        UIManager.removeUI("ui/rewardUI/BaseRewardUI");
    }
}
