/*
 * Plays the tap-battle entry sequence on the effect canvas. The background fades in over one
 * second, the battle starts, the background fades out, and then the digits 5 to 1 pulse one per
 * second. At the end the pause is released and this UI removes itself, seven seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
public class TapBattleEnterSceneEffectUI : MonoBehaviour {
	public Image bg;
	public Text numText;
	 
	/// <summary>
	/// Stretches the panel to fill the effect canvas, as RewardUI does.
	/// </summary>
	void Awake() {
		gameObject.transform.SetParent(UIManager.EffectUI.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		RectTransform rt = gameObject.GetComponent<RectTransform>();
		rt.offsetMax = Vector2.zero;
		rt.offsetMin = Vector2.zero;
		rt.anchoredPosition = Vector2.zero;



	}



	void Start() {
		numText.text = string.Empty;
		// The background starts white and fully transparent, so the first fade goes from invisible
		// to opaque.
		Color color = Color.white;
		color.a = 0;
		bg.color = color;
		StartCoroutine("startEffect");
	}
	IEnumerator startEffect() {
		
		iTween.FadeTo(bg.gameObject, 1, 1);
		yield return new WaitForSeconds(1);
		// startBattle runs only after the one-second fade-in has finished.
		TapBattleManager.instance.startBattle();
		iTween.FadeTo(bg.gameObject, 0, 1);
		yield return new WaitForSeconds(1);
		numText.text = "5";
		// Each digit grows to 1.5 in half a second and shrinks back to 1 in the next half, so each
		// digit stays up for one second.
		iTween.ScaleTo(numText.gameObject,new Vector3(1.5f,1.5f,1),0.5f);
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(numText.gameObject, new Vector3(1, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		numText.text = "4";
		iTween.ScaleTo(numText.gameObject, new Vector3(1.5f, 1.5f, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(numText.gameObject, new Vector3(1, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		numText.text = "3";
		iTween.ScaleTo(numText.gameObject, new Vector3(1.5f, 1.5f, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(numText.gameObject, new Vector3(1, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		numText.text = "2";
		iTween.ScaleTo(numText.gameObject, new Vector3(1.5f, 1.5f, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(numText.gameObject, new Vector3(1, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		numText.text = "1";
		iTween.ScaleTo(numText.gameObject, new Vector3(1.5f, 1.5f, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(numText.gameObject, new Vector3(1, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);

		// Time is unpaused only after the last digit, at 1 + 1 + 5 × 1 = 7 seconds.
		TapBattleManager.instance.setTimePause(false);
		UIManager.removeUI("ui/tapBattleUI/tapBattleEnterSceneUI");
	}
}
