/*
 * Fills each skill slot from the hero's skill id list, looking each id up in
 * SkillManager.allSkillInfo; slots past the hero's skill count get a null skill with their slot
 * index.
 */
using UnityEngine;

public class HeroSkillCellPanel : MonoBehaviour
{
    public HeroSkillCellUI[] hsc;
    // Use this for initialization
    void Start()
    {

    }

    public void updateSkill(HeroDataInfo hdi)
    {
        for (int i = 0; i < hsc.Length; i++)
        {
            HeroSkillCellUI hscu = hsc[i];
			if (i < hdi.heroSkills.Count)
            {
				int skillId = hdi.heroSkills[i];
				SkillDataInfo sdi = SkillManager.instance.allSkillInfo[skillId];
                hscu.updateSkill(hdi, sdi, i);
            }
            else
            {
                hscu.updateSkill(hdi, null, i);
            }
        }
    }
}
