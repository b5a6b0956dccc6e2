/*
 * Shows the damage, gold and QTE-rate bonuses for the player's current anger level. It caches the
 * level and calls updateView only when AngerManager reports a different one. The panel is hidden
 * when the anger system is not open or when no AngerInfo is returned.
 */
using UnityEngine;
using gameRes;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
//怒气技能icon面板
public class AngerIconInfoUI : MonoBehaviour
{

    public Text attakLabel;
    public Text goldLable;
    public Text qteLabel;
    public GameObject parentObject;
    private int count;

    private int lv;

	void Start () {
        lv = AngerManager.instance.currentLevel;
        updateView();
	}
	
    public void updateView() {
        if (AngerManager.instance.isOpen() == false) {
            parentObject.SetActive(false);
            return;
        }
        parentObject.SetActive(true);
        AngerInfo ai = AngerManager.instance.getAngerInfo();
        
        // With no info, the labels are reset to 0% before the panel is hidden.
        if (ai == null)
        {
            attakLabel.text = "0%";
            goldLable.text = "0%";
            qteLabel.text = "0%";
            parentObject.SetActive(false);
            return;
        }
        parentObject.SetActive(true);
        // Values are fractions, so a damageValue of 0.25 displays as "25%".
        attakLabel.text = ai.damageValue * 100f + "%";
        goldLable.text = ai.goldValue * 100f + "%";
        // Three decimals keep small rates readable: a tapRate of 0.0125 shows "1.250%".
        qteLabel.text = (ai.tapRate * 100f).ToString("0.000") + "%";
    }

	// Update is called once per frame
	void Update () {

        if (lv != AngerManager.instance.currentLevel)
        {
            lv = AngerManager.instance.currentLevel;
            updateView();
        }
	}
}
