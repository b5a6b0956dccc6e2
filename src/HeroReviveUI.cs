/*
 * Full-price revive confirmation dialog. Awake stretches it over the main UI, and setData writes
 * the cost from GetDiamondAmountToRevive into the text. Confirming checks the balance with
 * CheckIfEnoughDiamond, tagged with the hero id, then sends the relive request through the
 * levelUpProxy or opens the payment UI. In both cases the dialog removes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class HeroReviveUI : MonoBehaviour
{

	public  Text tileText;
	public  Button closeBtn;
	public  Button reviveBtn;
	public  Text descText;

	private HeroDataInfo _hdi;
	public HeroReviveUI ()
	{

	}

	void Awake ()
	{
        gameObject.transform.SetParent(UIManager.MainUI.transform);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
	    rect.offsetMin = Vector2.zero; //left and bottom = 0
        rect.offsetMax = Vector2.zero; //right and top = 0
	}

	// Use this for initialization
	void Start ()
	{
		closeBtn.onClick.AddListener (closeFun);
		reviveBtn.onClick.AddListener (reviveFun);
	}

	void reviveFun ()
	{
        // The full cost is charged here, while HeroDeadUI halves it.
        int diamonds = _hdi.GetDiamondAmountToRevive();

        if (PlayerManager.instance.currentDataInfo.CheckIfEnoughDiamond(diamonds,
            "Revive." + _hdi.id))
        {
            LevelUpProxy lup = NetManager.getProxyByName("levelUpProxy") as LevelUpProxy;
            lup.sendRelive(_hdi.id, diamonds);

        }
        else
        {
            UIManager.showUI("ui/mallUI/PayBoxUI");
        }
		UIManager.removeUI ("ui/heroUI/heroReviveUI");
	}

	void closeFun ()
	{
		UIManager.removeUI ("ui/heroUI/heroReviveUI");
	}

	public void setData (HeroDataInfo hdi)
	{
		_hdi = hdi;
        string desc = "是否花费<color=#44c2ebff>[XXX]</color>个元宝复活仙友？";
        desc = desc.Replace("[XXX]", _hdi.GetDiamondAmountToRevive().ToString());
		descText.text = desc;
		tileText.text = "复活仙友";
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
