/*
 * List cell for another player's artifacts. refreshView formats the name, effect and damage
 * bonuses, portrait, star frame and level, using the same rounding and sign rules as the other
 * artifact cells. It shows no ownership marker or grey state.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using pritanex.game;
using gameRes;
using System;
//神器列表下拉列表选项UI
public class ArtifactRemoteCellUI : ListCell
{
    public Text nameText;
    public Text damageText;
    public Text damageText1;
    public Image headImage;
    public ArtifactStarCellUI starUI;
    public Image starImage;
    public Text lvText;

    void Start()
    {
        
    }

    protected override void refreshView()
    {
        // Data that is not an ArtifactDataInfo leaves the cell unchanged.
        ArtifactDataInfo adi = data as ArtifactDataInfo;

        if (adi == null)
        {
            return;
        }

        nameText.text = adi.info.name;

        string artifactDesp = "ARTIFACT_EFFECT_" + adi.id;
        string efftexstr = UILanguage.getLanguage(artifactDesp);

        string totalBonus, bonusPerLevel;
        // Rounded whole percents: a totalBonus of 0.3 becomes "30", then "+30" because it is
        // positive.
        totalBonus = Mathf.Round((float)adi.totalBonus * 100f).ToString();
        bonusPerLevel = Mathf.Round((float)adi.bonusPerLevel * 100f).ToString();

        if (adi.totalBonus > 0)
        {
            totalBonus = "+" + totalBonus;
            bonusPerLevel = "+" + bonusPerLevel;
        }

        // An empty localized effect text falls back to the buffType name.
        if (efftexstr != string.Empty)
        {
            efftexstr = totalBonus + "% " + efftexstr;
        }
        else
        {
            efftexstr = totalBonus + "% " + adi.buffType;
        }

        damageText.text = efftexstr;
        // The damage bonus is always prefixed with "+": 0.15 becomes "+15% 所有攻击力".
        damageText1.text = "+" + Mathf.Round((float)adi.totalDamageBonus * 100).ToString() + "% 所有攻击力";

        Sprite sp = SpriteManager.instance.getArtifactSpriteByKey((int)adi.id);
        headImage.sprite = sp;
        sp = ResLoader.load<Sprite>("images/ui/artifact" + adi.info.starLevel);
        if (sp != null)
        {
            starImage.type = Image.Type.Sliced;
            starImage.sprite = sp;
        }
        starUI.setLevel(adi.info.starLevel);
        // The level comes from adi.level, which reflects the lv set by ArtifactRemoteUI.
        lvText.text = "LV." + adi.level;
    }
}
