/*
 * Plays a weapon-purchase animation. setData moves the panel on screen, sets the hero's weapon
 * sprite while the icon is hidden and starts the effect. The delayHide coroutine then reveals the
 * icon, flies it to GameConst.heroBtnPoint, fades it and parks the panel off screen. iconPos is
 * captured once in Awake, so each replay starts the icon from its first spot.
 */
using System.Collections; 
using UnityEngine; 
using UnityEngine.UI;

public class BuyWeaponIconEffect : MonoBehaviour {
    public Image icon;
    public UIMovie effect;
    public Image bgImage;

    private Vector3 iconPos;

    void Awake() {
        iconPos = icon.gameObject.transform.localPosition;
    }

    void OnDestroy() {

    }

    /// <summary>
    /// Timeline: the icon appears after 0.8 s, then 1 s later the background hides and a 0.5 s move
    /// starts, then a 0.5 s fade runs; the panel leaves 2.8 s after setData.
    /// </summary>
    IEnumerator delayHide() {
        yield return new WaitForSeconds(0.8f);
        // Resets the alpha, which the previous run's fade left at 0.
        icon.color = Color.white;
        icon.gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        bgImage.enabled = false;
        iTween.MoveTo(icon.gameObject, GameConst.heroBtnPoint, 0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.FadeTo(icon.gameObject, 0, 0.5f);
        yield return new WaitForSeconds(0.5f);
        setPos(base.gameObject.transform as RectTransform, false);
    }

    public void setData(int heroId) {
        bgImage.enabled = true;
        // Stopping by name cancels a run still in progress, so a quick second purchase restarts
        // the timeline instead of running two timelines at once.
        StopCoroutine("delayHide");
        setPos(base.gameObject.transform as RectTransform, true);
        icon.gameObject.transform.localPosition = iconPos;
        icon.gameObject.SetActive(false);
        icon.sprite = SpriteManager.instance.getHeroWeaponSpriteByKey(heroId);
        effect.play(0);
        StartCoroutine("delayHide");
    }

    /// <summary>
    /// Hiding moves the panel to 10000,10000 instead of deactivating it, so the object stays active
    /// and can start the coroutine again.
    /// </summary>
    void setPos(RectTransform rt, bool isShow = false) {
        Vector2 tmpV = rt.anchoredPosition;
        if (isShow) {
            tmpV.y = 0;
            tmpV.x = 0;
        }
        else {
            tmpV.x = 10000;
            tmpV.y = 10000;
        }
        rt.anchoredPosition = tmpV;
    }

}
