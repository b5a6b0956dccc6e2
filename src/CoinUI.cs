/*
 * Shows the player's gold and animates gains. Every fifth frame, Update compares gold with the
 * last sampled value; a rise shows a fading "+amount" label and briefly scales the icon and text
 * up. It also re-places icon, text and label for the current text width, and stores the icon's
 * position in GameConst, both raw and converted with Camera.main.ScreenToWorldPoint.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CoinUI : MonoBehaviour {

	public Text coinText;
	public Image coinImage;
	public Text addText;

	private int _count;
	private Vector2 pos;

	private double _gold;
	// Use this for initialization
	void Start () {
		_gold = PlayerManager.instance.currentDataInfo.gold;
		// The gain label starts fully transparent.
		Color c = addText.color;
		c.a = 0;
		addText.color = c;

		GameConst.coinPoint = Camera.main.ScreenToWorldPoint(coinImage.transform.position);

		GameConst.goldBtnPoint = coinImage.transform.position ;

		coinText.text = StringUtil.ShowDoubleInShortString (PlayerManager.instance.currentDataInfo.gold);
		_count = 0;
	}

	IEnumerator hideAddText(){
		yield return new WaitForSeconds (1.0f);

		iTween.FadeTo (addText.gameObject, 0f, 1);
	}

	IEnumerator showAddText(){
		iTween.FadeTo (addText.gameObject, 1f, 0.5f);

		// Restarting the hide coroutine makes repeated gains extend the label's visible time
		// instead of fading it early.
		StopCoroutine ("hideAddText");
		StartCoroutine ("hideAddText");

		yield return new WaitForSeconds (0.1f);

		// Scales back to normal 0.1 s after the 1.2 scale-up started in Update.
		iTween.ScaleTo (coinText.gameObject, new Vector3 (1f, 1f, 1f), 0.1f);
		iTween.ScaleTo (coinImage.gameObject, new Vector3 (1f, 1f, 1f), 0.1f);
	}

	// Update is called once per frame
	void Update () {
		_count++;
		if (_count == 5) {
			double _dValue=PlayerManager.instance.currentDataInfo.gold-_gold;
			_gold=PlayerManager.instance.currentDataInfo.gold;
			if ( _dValue > 0) {
				addText.text = "  +"+ StringUtil.ShowDoubleInShortString (_dValue);
				StopCoroutine ("showAddText");
				StartCoroutine ("showAddText");
				iTween.ScaleTo (coinText.gameObject, new Vector3 (1.2f, 1.2f, 1f), 0.1f);
				iTween.ScaleTo (coinImage.gameObject, new Vector3 (1.2f, 1.2f, 1f), 0.1f);
			}
			coinText.text = StringUtil.ShowDoubleInShortString (PlayerManager.instance.currentDataInfo.gold);


			_count=0;

			// The text goes at x = (icon width − text width) / 2, the label right after the text,
			// and the icon 5 units left of the text. For example, icon 40 and text 100 give text
			// −30, label 70 and icon −35.
			float width=coinImage.rectTransform.sizeDelta.x+coinText.preferredWidth;
			pos.x=-(coinText.preferredWidth-width/2);
			pos.y=coinText.rectTransform.anchoredPosition.y;
			coinText.rectTransform.anchoredPosition=pos;

			pos.x+=coinText.preferredWidth;
			addText.rectTransform.anchoredPosition=pos;
			pos.x-=coinText.preferredWidth;
			
			pos.x-=5;
			pos.y=coinImage.rectTransform.anchoredPosition.y;
			coinImage.rectTransform.anchoredPosition=pos;

			//World Point
			Vector3 worldPos=coinImage.transform.position;
			// The stored point is shifted left by a quarter of the icon width before conversion.
			worldPos.x-=coinImage.rectTransform.sizeDelta.x/4;
			GameConst.coinPoint = Camera.main.ScreenToWorldPoint(worldPos);
			GameConst.goldBtnPoint = worldPos ;
		}
	}
}
