/*
 * Fills one skill slot with the skill's icon and, while the skill is locked, the hero level needed
 * to unlock it, shifted for heroes past the evolve level.
 */
using UnityEngine;
using UnityEngine.UI;
using pritanex.game;

public class HeroSkillIcon : MonoBehaviour
{
    public Image icon;
    public Text lvText;

    SkillDataInfo _sdi;

    string _path = string.Empty;
    void Start()
    {
        
    }

    //---------this function is for party panel
    public void updateSkillIcon(HeroDataInfo hdi, SkillDataInfo sdi)
    {
        if (sdi.isUnlocked)
        {
            lvText.text = string.Empty;
        }
        else
        {
            if( (int)hdi.heroLevel >= GameServerVars.heroEvolveLevel)
            {
                // The required level is offset past evolution: with heroEvolveLevel 1000 and
                // requiredLevel 25 the label shows 1024.
                lvText.text = "Lv." + "\n" + (GameServerVars.heroEvolveLevel+ (int)sdi.requiredLevel - 1) + "\n";
            }else{
                lvText.text = "Lv." + "\n" + sdi.requiredLevel + "\n";
            }
           
        }
        // buffType is mapped to PassiveSkillConst by member name, so both enums must share that
        // name or Enum.Parse throws.
        PassiveSkillConst id = (PassiveSkillConst)(int)System.Enum.Parse(typeof(PassiveSkillConst),sdi.buffType.ToString());
        icon.sprite = SpriteManager.instance.getHeroSkillSpriteByKey((int)id);
    }
}
