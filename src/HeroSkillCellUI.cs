/*
 * Draws one hero skill slot. Index 7 is a fixed evolve slot; any other index shows the skill's
 * icon, name, description and unlock level.
 */
using UnityEngine;
using UnityEngine.UI;
using gameRes;
public class HeroSkillCellUI : MonoBehaviour
{
	public Image icon; 
	public  Text lvText;
	public  Text nameText;
	public  Text descText;
    public Image lv1000Image;


    public void updateSkill(HeroDataInfo hdi, SkillDataInfo sdi, int index)
    {
        if (index != 7)
        {

            lv1000Image.gameObject.SetActive(false);
            if (sdi.isUnlocked)
            {
                lvText.text = string.Empty;

                // An unlocked skill shows no level, only the evolved badge once the hero has
                // reached heroEvolveLevel.
                if(hdi.heroLevel >= GameServerVars.heroEvolveLevel)
                {
                    lv1000Image.gameObject.SetActive(true);
                }
            }
            else
            {
                if (hdi.heroLevel >= GameServerVars.heroEvolveLevel)
                {
                    // After evolving, the unlock level is offset; with heroEvolveLevel 1000 and
                    // requiredLevel 25, this shows Lv. 1024.
                    lvText.text = "Lv.\n<color=#34ACE3>" + (GameServerVars.heroEvolveLevel + sdi.requiredLevel - 1) + "</color>";
                }
                else
                {
                    lv1000Image.gameObject.SetActive(false);
                    lvText.text = "Lv.\n<color=#34ACE3>" + sdi.requiredLevel + "</color>";
                }
            }

            // The enum member is chosen from buffType's string form, and its integer value is the
            // icon key.
            PassiveSkillConst constText = (PassiveSkillConst)System.Enum.Parse(typeof(PassiveSkillConst), sdi.buffType.ToString());


            icon.sprite = SpriteManager.instance.getHeroSkillSpriteByKey((int)constText);
            nameText.text = sdi.GetLocalizedName();
            descText.text = sdi.GetDescription();
        }
        else
        {
            lv1000Image.gameObject.SetActive(false);
            nameText.text = "进阶";
            descText.text = "大幅增加攻击，失去所有技能。";
            icon.sprite = SpriteManager.instance.getHeroSkillSpriteByKey(10);
            // The evolve slot shows one level below heroEvolveLevel, such as 999 for 1000.
            lvText.text = "Lv.\n" + (GameServerVars.heroEvolveLevel - 1);
        }
    }
}
