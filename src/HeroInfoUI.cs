/*
 * Hero details panel that stays in sync with attribute changes. Awake places it under the main UI,
 * shifted 50 units left, and subscribes to ActionManager.heroAttributeChangeEvent. OnDestroy
 * unsubscribes so the event no longer reaches a destroyed panel. An event for the shown hero's id
 * re-runs setData, which refills the text, the animated HeroPic and the skill panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class HeroInfoUI : MonoBehaviour
{
    public Image image1000;
	public Image headImage;
	public Text nameText;
	public Text lvText;
	public Text lvLabel;
	public Text damageText;
	public Text damageLabel;
	public Text decText;
	public Button closeBtn;
	public HeroSkillCellPanel hscp;

	private HeroDataInfo _data;
	public HeroPic hp;

	public HeroInfoUI ()
	{

	}

	void Awake ()
	{
		gameObject.transform.SetParent (UIManager.MainUI.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		RectTransform rect = gameObject.GetComponent<RectTransform> ();
	    rect.anchoredPosition = new Vector2(-50f, 0f);

        ActionManager.heroAttributeChangeEvent += heroAttrChangeEvent;

	}

	void OnDestroy ()
    {
	    ActionManager.heroAttributeChangeEvent -= heroAttrChangeEvent;
	}

	// Use this for initialization
	void Start ()
	{
		closeBtn.onClick.AddListener (closeFun);
	}

	void closeFun ()
	{
		UIManager.removeUI ("ui/heroUI/heroInfoUI");
	}

    void heroAttrChangeEvent(int heroId)
	{
        // Events that arrive before setData has run are ignored.
        if (_data == null)
	    {
	        return;
	    }

	    if (_data.id == heroId)
	    {
            setData(_data);
	    }
	}

	public void setData (HeroDataInfo hdi)
	{
        _data = hdi;
        // HeroPic skips reloading when the id is unchanged, so a refresh keeps the current
        // animation running.
        hp.setHeroId(_data.id);
        if (hdi.IsUnlocked() && hdi.isDead)
		{
			nameText.text = hdi.name + "<color=#ff0000ff>(阵亡)</color>";
		}
		else
		{
			nameText.text = hdi.name;
		}
	    headImage.sprite = SpriteManager.instance.getHeroSpriteByKey(hdi.id);
	    lvText.text = hdi.heroLevel.ToString();
	    damageText.text = StringUtil.ShowDoubleInShortString(hdi.currentDPS);
        decText.text = hdi.info.des;

        hscp.updateSkill(hdi);

        if (hdi.heroLevel > 1000)
        {
            image1000.gameObject.SetActive(true);
            
        }
        else
        {
            image1000.gameObject.SetActive(false);
        }
    }
}
