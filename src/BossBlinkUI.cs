/*
 * Full-screen overlay under MainUI whose background alternates every 0.1 seconds between black at
 * alpha 0.7 and white at alpha 0.66.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossBlinkUI : UIView
{

    public Image bg;
    private float time = 0;

    Color _color = Color.black;
 
    protected override void Awake () {
        transform.SetParent(UIManager.MainUI.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.anchoredPosition = Vector2.zero;
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
        _color.a = 0.7f;
	}

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if (time >= 0.1f)
        {
            // Resetting to zero drops any time beyond 0.1 s, so at most one switch happens per
            // frame.
            time = 0;
            // Only the red channel is checked: it is 0 in the black phase and 1 in the white
            // phase, which is enough to tell them apart.
            if (_color.r == 0)
            {
                _color = Color.white;
                _color.a = 0.66f;
            }else
                {
                _color = Color.black;
                _color.a = 0.7f;
            }
            bg.color = _color;
        }
	}
}
