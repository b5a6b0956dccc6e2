/*
 * Dialog for a dead hero that offers revival at half the diamond cost. Awake attaches it under the
 * main UI and locks the close button, and Start begins a 3-second countdown coroutine that unlocks
 * it. setData fills in the hero details and the half-price text, and Update refreshes the respawn
 * countdown every fifth frame. Either button removes the dialog by its UI path.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

public class HeroDeadUI : MonoBehaviour
{
	public Image image1000;

	public Image headImage;
	public Text nameText;
	public Text lvText;
	public Text lvLabel;
	public Text damageText;
	public Text damageLabel;
	public Text reviveTimeText;
	public Text reviveText;
	public Button closeBtn;
	public Button reviveBtn;
	public Text closeBtnText;
	public Image closeBtnImage;

	private HeroDataInfo _hdi;

	/// <summary>
	/// Frame counter for Update's throttle; it returns to 0 every 5 frames.
	/// </summary>
	private int count = 0;

	public HeroDeadUI ()
	{

	}

	void Awake ()
	{
		gameObject.transform.SetParent (UIManager.MainUI.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		RectTransform rect = gameObject.GetComponent<RectTransform> ();
		rect.anchoredPosition = new Vector2 (0f, 0f);
		closeBtn.interactable = false;
	}

	// Use this for initialization
	void Start ()
	{
		closeBtn.onClick.AddListener (closeFun);
		reviveBtn.onClick.AddListener (reviveFun);
		// The coroutine is started by its string name, so renaming delayTime breaks this call.
		StartCoroutine ("delayTime");
	}

	IEnumerator delayTime ()
	{
		closeBtnText.text = "3秒";
		yield return new WaitForSeconds (1);
		closeBtnText.text = "2秒";
		yield return new WaitForSeconds (1);
		closeBtnText.text = "1秒";
		yield return new WaitForSeconds (1);
		closeBtnText.text = string.Empty;
		closeBtn.interactable = true;
		// Clearing the material returns the button image to the default UI material once the
		// button becomes usable.
		closeBtnImage.material = null;
	}

	void reviveFun ()
	{
		int diamonds = _hdi.GetDiamondAmountToRevive();
		// Integer halving rounds down, so a cost of 15 diamonds charges 7, matching the price
		// shown by setData.
		diamonds /= 2;

		if (PlayerManager.instance.currentDataInfo.CheckIfEnoughDiamond (diamonds,
            "Revive." + _hdi.id)) {
			LevelUpProxy lup = NetManager.getProxyByName ("levelUpProxy") as LevelUpProxy;
			lup.sendRelive (_hdi.id, diamonds);

		} else {
			UIManager.showUI ("ui/mallUI/PayBoxUI");
		}
		// The dialog closes whether the revive request was sent or the payment UI was opened.
		UIManager.removeUI ("ui/heroUI/heroDeadUI");
	}

	void Update ()
	{
		//更新复活时间
		if (_hdi != null) {
			count++;
			if (count == 5) {//减少更新次数
				count = 0;
				TimeSpan ts = _hdi.respawnTime - GameControl.GetCurrentUTCTime();
				reviveTimeText.text = StringUtil.showTimeHHMMSS (ts);
			}
		}
	}

	void closeFun ()
	{
		UIManager.removeUI ("ui/heroUI/heroDeadUI");
	}

	public void setData (HeroDataInfo hdi)
	{
		_hdi = hdi;
		if (hdi.IsUnlocked() && hdi.isDead) {
			nameText.text = hdi.name + "<color=#ff0000ff>(阵亡)</color>";
		} else {
			nameText.text = hdi.name;
		}
		headImage.sprite = SpriteManager.instance.getHeroSpriteByKey (hdi.id);
		lvText.text = hdi.heroLevel.ToString ();
		damageText.text = StringUtil.ShowDoubleInShortString (hdi.currentDPS);


		TimeSpan ts = _hdi.respawnTime - GameControl.GetCurrentUTCTime();
		reviveTimeText.text = StringUtil.showTimeHHMMSS (ts);

        string desc = "立即复活仙友只需半价，是否花费<color=#44c2ebff>[XXX]</color>元宝复活仙友。";
		int p = hdi.GetDiamondAmountToRevive();
		p /= 2;
		desc = desc.Replace ("[XXX]", p.ToString ());
		reviveText.text = desc;

		// The badge shows only above level 1000, so exactly 1000 hides it.
		if (_hdi.heroLevel > 1000) { 
			image1000.gameObject.SetActive (true);
		} else {
			image1000.gameObject.SetActive (false);
		}
	}
}
