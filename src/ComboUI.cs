/*
 * Shows the combo count as a row of digit sprites, driven by AngerManager.comboHitCallBack. Each
 * hit splits the number into digits, reuses or creates one ComboNumber per digit, hides unused
 * ones and lays them out right to left so the number always ends at the same x.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ComboUI : MonoBehaviour {

    public List<Sprite> numTextureList;
    public Image comboImage;
    private List<ComboNumber> numImage;

	// Use this for initialization
	void Awake () {
        transform.SetParent(UIManager.MainCanvasEffectUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(253, 230);
        numImage = new List<ComboNumber>();
        // Subscribed here and removed in OnDestroy, so AngerManager.instance must exist at both
        // times.
        AngerManager.instance.comboHitCallBack += comboHitCallBack;
	}
	
    void OnDestroy()
    {
        AngerManager.instance.comboHitCallBack -= comboHitCallBack;
    }

    private void comboHitCallBack(int num)
    {
        char[] charArr = StringUtil.intToCharArray(num);
        float offsetX = 0;
        for (int i = 0; i < charArr.Length; i++ )
        {
            var ch = charArr[i];
            // Turns a character such as '7' into 7, which becomes the sprite index passed to
            // setNum.
            int digit = System.Convert.ToInt32(ch.ToString());
            // Digit objects only grow; after a drop from 100 to 99 the unused third object is
            // hidden.
            if (i >= numImage.Count)
            {
                createNum();
            }
            ComboNumber comboNum = numImage[i];
            comboNum.gameObject.SetActive(true);
            comboNum.setNum(digit);
        }
        for (int i = charArr.Length; i < numImage.Count; i++)
        {
            numImage[i].gameObject.SetActive(false);
        }
        // Runs after setNum, so each sizeDelta already matches its sprite. With the left-edge
        // pivot, walking from the last digit and accumulating widths right-aligns the number at x
        // 0. For 25 with widths 30 and 28, '5' goes to -28 and '2' to -58.
        for (int i = charArr.Length - 1; i >= 0; i--)
        {
            ComboNumber comboNum = numImage[i];
            RectTransform rect = comboNum.gameObject.GetComponent<RectTransform>();
            Vector2 newV = rect.anchoredPosition;
            offsetX += rect.sizeDelta.x;
            newV.x = -offsetX;
            rect.anchoredPosition = newV;
        }
    }

    public void createNum()
    {
        GameObject numObj = new GameObject("comboNum");
        numObj.layer = LayerMask.NameToLayer("UI");
        RectTransform rectT = numObj.AddComponent<RectTransform>();
        rectT.SetParent(transform);
        rectT.localScale = Vector3.one;
        rectT.anchoredPosition = Vector2.zero;
        rectT.pivot = new Vector2(0, 0.5f);
        ComboNumber comoboNum = numObj.AddComponent<ComboNumber>();
        comoboNum.numTextureList = numTextureList;
        numImage.Add(comoboNum);
    }
}
