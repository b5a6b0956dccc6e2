/*
 * Scrolls game tips one at a time from right to left across a strip. setPlayData stores the list
 * and places the current tip at the strip's right edge. Update moves the tip left until its text
 * has fully left the strip, then hides the background and waits 10 s. It then calls play on the
 * tip, drops the tip once isPlayComplete reports true, and starts the next one. TipCell holds the
 * shown tip and measures its text width.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//游戏提示
public class GameTipUI : MonoBehaviour
{
	public TipCell tipCell;
	public RectTransform rect;
	public Image bg;
	
	private float count = 0f;
	private int index = 0;
	private List<GameTip> data;
	private float speed = 3f;
	private float delayTime = 10f;

	void Awake ()
	{
		transform.SetParent (UIManager.MainUI.transform, false);
	}

	void OnDestroy ()
	{
	}

	public void putText (TipCell t)
	{
	
	}
	// Use this for initialization
	void Start ()
	{
	
	}

	public void setPlayData (List<GameTip> value)
	{
		// If the current index is out of range for the new list, playback restarts from the first
		// tip.
		if (index >= value.Count || index < 0) {
			index = 0;
		}
		data = value;
		tipCell.setData (data [index], new Vector2 (rect.sizeDelta.x, 0f));
	}
	// Update is called once per frame
	void Update ()
	{
		if (data == null) {
			return;
		}

		if (data.Count == 0) {
			return;
		}

		// The tip has fully scrolled out once its right edge, x plus the preferred text width,
		// reaches 0.
		if (tipCell.rect.anchoredPosition.x + tipCell.getWidth () <= 0f) {
			Color color = bg.color;
			color.a = 0f;
			bg.color = color;

			count += Time.deltaTime;
			if (count > delayTime) {
				data [index].play ();
				if (data [index].isPlayComplete ()) {
					data.RemoveAt (index);
					// Stepping back after a removal lets the index++ below land on the element
					// that shifted into this slot; with 3 tips and index 2 removed, index goes 1,
					// then 2, then 2 % 2 = 0.
					index--;
				}
				if (data.Count > 0) {
					color = bg.color;
					color.a = 1f;
					bg.color = color;

					count = 0f;
					index++;
					index = index % data.Count;
					tipCell.setData (data [index], new Vector2 (rect.sizeDelta.x, 0f));
				}
			}
		}else {
			Vector2 v = tipCell.rect.anchoredPosition;
			// The tip moves a fixed 3 units per frame, so scroll speed depends on frame rate.
			v.x -= speed;
			tipCell.rect.anchoredPosition = v;
		}

	}
}

public class TipCell : MonoBehaviour
{
	public Text showText;
	private GameTip data;

	private RectTransform _rect;
	public RectTransform rect {
		get {
			// The RectTransform is looked up on first use and then cached.
			if (_rect == null) {
				_rect = GetComponent<RectTransform> ();
			}
			return _rect;
		}
	}

	// Use this for initialization
	void Start ()
	{
	
	}

	public GameTip getData ()
	{
		return data;
	}

	public float getWidth ()
	{
		return showText.preferredWidth;
	}

	public void setData (GameTip value, Vector2 v)
	{
		data = value;
		rect.anchoredPosition = v;
		if (data != null) {
			showText.text = data.tip.content;
		} else {
			showText.text = string.Empty;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
