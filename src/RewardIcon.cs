/*
 * One flying reward icon. setData picks the sprite, the shown number and a home button point by
 * icon type. effect1 moves the icon to a given position. effect2 waits, flies it to the home
 * point, then fades it out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RewardIcon : MonoBehaviour {
    public Image icon;
    public Text numText;

    Vector3 _pos;

	void Start () {
	    
	}


    public void setData(RewardIconEffectData ried)
    {
        // Zero or negative amounts leave the number blank.
        if (ried.meanShowNum > 0)
        {
            numText.text = StringUtil.ShowDoubleInShortString(ried.meanShowNum);
        }
        else
        {
            numText.text = string.Empty;
        }

        // An icon type other than these five leaves the sprite and _pos unchanged, so _pos stays
        // Vector3.zero on a fresh icon.
        if (ried.iconType == rewardIconType.heroWeapon)
        {
            // _pos is where effect3 sends the icon: the button matching its type.
            _pos = GameConst.heroBtnPoint;

            icon.sprite = SpriteManager.instance.getHeroWeaponSpriteByKey(ried.heroId);
        }
        else if (ried.iconType == rewardIconType.skillShopIcon)
        {

            _pos = GameConst.skillShopBtnPoint;

            icon.sprite = SpriteManager.instance.getShopSpriteByKey(ried.skillShopIconKey);
        }
        else if (ried.iconType == rewardIconType.diamondIcon)
        {
            _pos = GameConst.diamondBtnPoint;
            icon.sprite = SpriteManager.instance.diamondSprite;
        }
        else if (ried.iconType == rewardIconType.goldIcon)
        {
            _pos = GameConst.goldBtnPoint;

            icon.sprite = SpriteManager.instance.goldSprite;
        }
        else if (ried.iconType == rewardIconType.relicsIcon)
        {
            _pos = GameConst.reliceBtnPoint;
            icon.sprite = SpriteManager.instance.relicsSprite;
        }
    }


    public void effect1(Vector3 pos,float time)
    {
        iTween.MoveTo(gameObject, pos, time);
    }

    public void effect2(float time)
    {
        // Runs as a coroutine on this object, so destroying the icon stops the sequence.
        StartCoroutine(effect3(time));
    }

    IEnumerator effect3(float time)
    {
        yield return new WaitForSeconds(time);

        iTween.MoveTo(gameObject, _pos, 0.3f);

        yield return new WaitForSeconds(0.3f);

        // Fades over 0.1 seconds once the 0.3-second move has had time to finish.
        iTween.FadeTo(gameObject, 0, 0.1f);

    }

    
}
