/*
 * Fills one task row from an ActiveDataInfo: a localized template keyed by the task type has its
 * placeholders replaced, and a progress label and finish icon are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveTaskInfoUI : MonoBehaviour {
	public Text taskText;
	public Text progressText;
	public Image isFinishImage;
	public Sprite finishSprite;
	public Sprite unfinishedSprite;

	public void setData(ActiveDataInfo adi){
		string value=UILanguage.getLanguage(adi.type+"");
		// For skill-use tasks, [YYY] becomes the skill's localized name, or is removed when the id
		// matches no skill.
		if(adi.type == ActiveType.useSkillNum || adi.type ==ActiveType.useShopSkillNum){
			SkillDataInfo sdi=SkillManager.instance.getSkillById(adi.useSkillId);
			if(sdi!=null){
				value=value.Replace("[YYY]",sdi.GetLocalizedName());
			}else{
				value=value.Replace("[YYY]",string.Empty);
			}

		}
		value=value.Replace("[XXX]",adi.maxNum+"");
		taskText.text=value;
		if(adi.isComplete){
			isFinishImage.sprite=finishSprite;
			// Progress reads current/max inside a rich-text color tag, with one color for complete
			// and another for incomplete.
			progressText.text="<color=#04B57E>"+adi.currentNum+"/"+adi.maxNum+"</color>";
		}else{
			isFinishImage.sprite=unfinishedSprite;
			progressText.text="<color=#D60A03>"+adi.currentNum+"/"+adi.maxNum+"</color>";

		}
	}
}
