/*
 * Shows one reward. The icon comes from the sprite array, indexed by the RewardType's integer
 * value, and the label is either a fixed shop-skill text or the amount in short form.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveTaskRewardCellUI : MonoBehaviour {
	public Sprite goldSprite;
	public Sprite diamondSprite;
	public Sprite relicesSprite;
	public Sprite weaponSprite;
	public Sprite fairySprite;
	public Sprite skillSprite;
	public Image icon;
	public Text numText;

	public void setData(RewardType type,double num){
		Sprite[] sArr = new Sprite[]{goldSprite,diamondSprite,relicesSprite,weaponSprite,fairySprite,skillSprite};
		string _str=string.Empty;
		if (type == RewardType.shopSkill) {
			_str="商店技能×1";
			numText.text=_str;
		}else{
			numText.text=StringUtil.ShowDoubleInShortString(num);
		}

		// This relies on RewardType values matching the array order gold, diamond, relices,
		// weapon, fairy, skill, starting at 0.
		int _i=(int)type;
		Sprite s=sArr[_i];
		icon.sprite=s;
		icon.SetNativeSize ();
	}
}
