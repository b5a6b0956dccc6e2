using UnityEngine; 
using UnityEngine.UI;

/// <summary>
/// Shows one skill in a gift: the ActiveSkillsInfo model found by skillId gives the name, and its
/// buffType picks the icon. The count comes from the skill entry.
/// </summary>
public class SkillGiftSkillInfo : MonoBehaviour {
    public Image skillIcon;
    public Text skillName;
    public Text skillNum;

    // Use this for initialization
    void Start() {

    }

    public void setData(gameRes.SkillInfo si) {
        var info = GameConfig.getModel<gameRes.ActiveSkillsInfo>(si.skillId);
        skillName.text = info.name;
        skillNum.text = si.count.ToString();
        skillIcon.sprite = SpriteManager.instance.getShopSpriteByKey(info.buffType);
    }


}
