/*
 * List cell for the artifact catalog. refreshView formats the artifact's name, effect bonus,
 * damage bonus, portrait and star frame. It shows an owned marker and draws the portrait in grey
 * when the player does not own the artifact. Each cell creates its own grey material in Awake and
 * swaps it onto the portrait as ownership changes between refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using pritanex.game;
using gameRes;

//神器册封下拉列表选项UI
public class ArtifactPicCellUI : ListCell
{
    public Text nameText;
    public Text damageText;
    public Text damageText1;
    public Image headImage;
    public ArtifactStarCellUI starUI;
    public Image starImage;
    public Image hadImage;

    /// <summary>
    /// Per-cell material built from the "ui/gray" shader and applied to portraits of artifacts the
    /// player does not own.
    /// </summary>
    private Material _grayMaterial;

    void Awake()
    {
        _grayMaterial = new Material(Shader.Find("ui/gray"));
        // The name includes the cell index so each cell's material can be told apart.
        _grayMaterial.name = "gray" + index;
    }

    void Start()
    {
        
    }

    void OnDestroy()
    {
        _grayMaterial = null;
    }

    protected override void refreshView()
    {
        // Data that is not an ArtifactDataInfo, null included, leaves the cell as it is.
        ArtifactDataInfo adi = data as ArtifactDataInfo;

        if (adi == null)
        {
            return;
        }

        nameText.text = adi.info.name;

        string artifactDesp = "ARTIFACT_EFFECT_" + adi.id;
        string efftexstr = UILanguage.getLanguage(artifactDesp);

        string totalBonus, bonusPerLevel;
        // Fractions are rounded to whole percents. A positive total is prefixed with "+", as in
        // the detail panel.
        totalBonus = Mathf.Round((float)adi.totalBonus * 100f).ToString();
        bonusPerLevel = Mathf.Round((float)adi.bonusPerLevel * 100f).ToString();

        if (adi.totalBonus > 0)
        {
            totalBonus = "+" + totalBonus;
            bonusPerLevel = "+" + bonusPerLevel;
        }

        // An empty localized text falls back to the buffType name.
        if (efftexstr != string.Empty)
        {
            efftexstr = totalBonus + "% " + efftexstr;
        }
        else
        {
            efftexstr = totalBonus + "% " + adi.buffType;
        }

        damageText.text = efftexstr;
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

        // Ownership decides both the owned marker and the portrait material.
        bool flag = ArtifactManager.checkId((int)adi.id);

        hadImage.gameObject.SetActive(flag);

        if (!flag)
        {
            // The grey material is assigned only when it is not already set.
            if (headImage.material != _grayMaterial)
            {
                headImage.material = _grayMaterial;
            }
        }
        else
        {
            // Clearing the material returns the portrait to the default UI material.
            headImage.material = null;
        }
    }
}
