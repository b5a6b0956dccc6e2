/*
 * Pop-up icon on MainCanvasEffectUI for a fairy reward. It grows from zero scale while drifting up
 * and right over a second, then shakes; two seconds after Start, Update fades its CanvasGroup and
 * destroys it. setData chooses a gold, diamond or skill sprite and shows the light for diamond and
 * skill rewards.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FairyIcon : MonoBehaviour
{

    public Image icon;
    public UIMovie light;
    public CanvasGroup group;
    public Sprite goldSprite;
    public Sprite diamondSprite;

    private bool _fadeTo = false;
    private Hashtable _skillIds;

    void Awake()
    {
        transform.SetParent(UIManager.MainCanvasEffectUI.transform);
        gameObject.transform.localScale = Vector3.zero;
        RectTransform rectT = gameObject.GetComponent<RectTransform>();
        rectT.anchoredPosition = Vector2.zero;

        _skillIds = new Hashtable();
        // Maps skill IDs to player skill sprite IDs; 911 and 913 both map to 907.
        _skillIds.Add(908, 905);
        _skillIds.Add(909, 902);
        _skillIds.Add(910, 904);
        _skillIds.Add(911, 907);
        _skillIds.Add(912, 906);
        _skillIds.Add(913, 907);

        // Hidden by default so that only setData can turn the light on.
        light.gameObject.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        _fadeTo = false;
        StartCoroutine("startEffect");
        Invoke("delayHandler", 2f);
    }

    IEnumerator startEffect()
    {
        Vector3 v = gameObject.transform.position;
        v.y += 50;
        v.x += 10;
        iTween.MoveTo(gameObject, v, 1f);
        iTween.ScaleTo(gameObject, Vector3.one, 1f);
        yield return new WaitForSeconds(1f);
        iTween.ShakePosition(gameObject, new Vector3(0f, 1.5f, 0f), 1f);
    }

    public void setData(PowerDataInfo pdi)
    {
        if (pdi.powerUpID == PowerUpID.FairyGold || pdi.powerUpID == PowerUpID.FairyGoldMonster)
        {
            icon.sprite = goldSprite;
        }
        else if (pdi.powerUpID == PowerUpID.FairyDiamond || pdi.powerUpID == PowerUpID.FairyDiamondPlus)
        {
            icon.sprite = diamondSprite;
            light.gameObject.SetActive(true);
        }
        else if (pdi.skillID > 0)
        {
            // pdi.skillID must be one of the six keys above, because the looked-up value is
            // unboxed to int.
            int id = (int)_skillIds[pdi.skillID];
            icon.sprite = SpriteManager.instance.getPlayerSkillSprite(id);
            light.gameObject.SetActive(true);
        }
    }

    private void delayHandler()
    {
        _fadeTo = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (_fadeTo)
        {
            // Alpha drops 0.01 per frame, so from 1 it reaches 0.1 in about 90 frames; the length
            // of the fade therefore depends on frame rate.
            group.alpha -= 0.01f;
            if (group.alpha <= 0.1f)
            {
                _fadeTo = false;
                Destroy(gameObject);
            }
        }
    }
}
