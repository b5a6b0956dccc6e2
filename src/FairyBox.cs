using UnityEngine;
using System.Collections;

/// <summary>
/// Reward chest that falls to the ground, grants its rewards, shows an open sprite and then removes
/// itself.
/// </summary>
public class FairyBox : MonoBehaviour
{
    public GameObject chestSprite;  // reference to the chest graphic

    public Sprite openBox;

    private float destroyTime = 2.0f;  // the time it takes to destroy the box after touching ground

    private float dropTime = 3.0f; // the time it takes to reach the bottom of the screen
    
    private float groundY = -0.6f; // the y coordinate for the ground

    private float rotateAngle = 30.0f;

    FairyType chestType; // the type of reward
    
    bool bonusGoldFairy; // wether this is a bonus gold cash fairy or not

    void Start()
    {
        if (Random.value < 0.5f)
        {
            rotateAngle = rotateAngle * -1;
        }

        // set the ground coordinate as relative to the screen resolution (half the screen - some extra)
        groundY = -(Screen.height / 2) + 150;

        // let this fairy drop to the ground
        StartCoroutine(DropChest());
    }

    IEnumerator DropChest()
    {
        // Moves to x 0, so the chest always lands at the horizontal center.
        iTween.MoveTo(gameObject, new Vector3(0, groundY, transform.position.z), dropTime);

        // wait for the chest to hit the ground
        yield return new WaitForSeconds(dropTime);

        // Same reward rules as the fairy: MakeItRain gets cash only, and the party type gets party
        // cash instead of a random power-up.
        if (chestType != FairyType.MakeItRain)
        {
            if (chestType == FairyType.MakeItRainParty)
            {
                PowerUpManager.instance.AddBonusCashGoldParty(new Vector3(transform.position.x, -0.7f, transform.position.z) + 2 * Vector3.up);
            }
            else
            {
                bool goldDiamonFairy = (chestType == FairyType.GoldDiamond);
                FairyManager.instance.ActivateRandomFairyPowerUp(new Vector3(transform.position.x, -0.7f, transform.position.z) + 2 * Vector3.up, goldDiamonFairy);
            }
        }

        PowerUpManager.instance.AddBonusCashGold(new Vector3(transform.position.x, -0.7f, transform.position.z) + 2 * Vector3.up);

        // change the texture on this fairy chest to be an "opened" chest
        SpriteRenderer sr = chestSprite.GetComponent<SpriteRenderer>();
        sr.sprite = openBox;

        // destroy this chest after some time has passed
        yield return new WaitForSeconds(destroyTime);
        Destroy(gameObject);
    }

    /// <summary>
    /// Swings the chest to +angle, -angle, +angle and back to 0; the four steps together take 2/3
    /// of the drop time.
    /// </summary>
    IEnumerator RotateChest()
    {
        // do the animation w/ itween
        float rotateTime = (dropTime / 3.0f);
        float halfRotateTime = (rotateTime / 2.0f);

        iTween.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), halfRotateTime);
        iTween.RotateTo(gameObject, new Vector3(0, 0, rotateAngle), halfRotateTime);
        yield return new WaitForSeconds(halfRotateTime);
        iTween.RotateTo(gameObject, new Vector3(0, 0, -rotateAngle), rotateTime);
        yield return new WaitForSeconds(rotateTime);
        iTween.RotateTo(gameObject, new Vector3(0, 0, rotateAngle), rotateTime);
        yield return new WaitForSeconds(rotateTime);
        iTween.RotateTo(gameObject, new Vector3(0, 0, 0), halfRotateTime);
        yield return new WaitForSeconds(halfRotateTime);

    }

    /// <summary>
    /// Call this before the drop finishes, because the type is only read when the chest lands.
    /// </summary>
    public void SetType(FairyType fairyType)
    {
        chestType = fairyType;
    }
}
