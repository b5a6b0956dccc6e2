/*
 * Stacks the active entries of layoutList downward from y 0, with 5 units between them, skipping
 * inactive ones. It runs again in Awake, Start and every third frame.
 */
using UnityEngine;

public class RightButtonLayout : MonoBehaviour {
	public RectTransform[] layoutList;

	private int _count;
	// Use this for initialization
	void Awake () {
		refreshView ();
	}

	void  Start(){
		refreshView ();
	}
	
	// Update is called once per frame
	void Update () {
		_count++;
		if (_count == 3) {
			_count = 0;
			refreshView();
		}
	}

	private void refreshView(){
		RectTransform child;
		Vector2 pos=Vector2.zero;
		float yScale=0f;
		int yspacing=5;
		for (int i=0;i<layoutList.Length; i++) {
			child=layoutList[i];
			if(child.gameObject.activeSelf){

				pos=child.anchoredPosition;
				pos.y=yScale;
				child.anchoredPosition=pos;
				yScale-=yspacing;
				// For example, heights 80 and 60 put the first entry at 0 and the second at −85.
				yScale-=child.sizeDelta.y;
			}
		}
	}
}
