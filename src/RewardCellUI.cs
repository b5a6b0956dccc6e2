/*
 * Shows one reward: its icon plus the amount in short form. For shopSkill rewards, num holds a
 * skill ID, and the skill's localized name is shown instead.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class RewardCellUI : MonoBehaviour {
    public Image icon;
    public Text numText;

	void Start () {
	
	}

    public void setData(Sprite iconSprite, RewardData rd)
    {
        string str = StringUtil.ShowDoubleInShortString(rd.num);
        if (rd.type == RewardType.shopSkill) {
            str = SkillManager.instance.getSkillById(Convert.ToInt32(rd.num)).GetLocalizedName();
        }
        icon.overrideSprite = iconSprite;
        numText.text = str;
        // This resizes the icon to the new sprite's own size.
        icon.SetNativeSize();
    }
}
