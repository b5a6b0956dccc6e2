/*
 * Inspector-assigned sprite arrays for hero icons, hero skill icons and weapon icons.
 */
using UnityEngine;

public class HeroIconSpriteList : MonoBehaviour {

    public Sprite[] heroIcon;
    public Sprite[] heroSkillIcon;
    public Sprite[] heroWeaponIcon;

}
