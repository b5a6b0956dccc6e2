/*
 * Lays out a hero's skill icons: Awake hides them all, then updateSkillIcon shows every unlocked
 * skill plus the next locked one, so the player sees one upcoming unlock.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroSkillPanelUI : MonoBehaviour
{
    public HeroSkillIcon[] skillIcons;
    
    HeroDataInfo _hdi;
    void Awake()
    {
        for (int i = 0; i < skillIcons.Length; i++)
        {
            HeroSkillIcon hsi = skillIcons[i];
            hsi.gameObject.SetActive(false);
        }
    }
    void OnDestroy()
    {
        skillIcons = null;
        _hdi = null;
    }
    //---------this function is for party panel
    public void updateSkillIcon(HeroDataInfo hdi)
    {
        _hdi = hdi;
        // heroSkills must not outnumber skillIcons; icons past heroSkills.Count keep whatever
        // state they had.
        for (int i = 0; i < hdi.heroSkills.Count; i++)
        {
            int skillId = hdi.heroSkills[i];
            HeroSkillIcon hsi = skillIcons[i];
            SkillDataInfo sdi = SkillManager.instance.allSkillInfo[skillId];
            if (sdi.isUnlocked)
            {
                hsi.gameObject.SetActive(true);
                hsi.updateSkillIcon(hdi, sdi);
            }
            else
            {
                // With skills unlocked, unlocked, locked, locked, icons 0 to 2 show and icon 3 is
                // hidden; a locked first skill is always shown.
                if (i == 0 || (i > 0 && SkillManager.instance.allSkillInfo[hdi.heroSkills[i - 1]].isUnlocked))
                {
                    hsi.gameObject.SetActive(true);
                    hsi.updateSkillIcon(hdi, sdi);
                }
                else
                {
                    hsi.gameObject.SetActive(false);
                }
            }
        }
    }
}
