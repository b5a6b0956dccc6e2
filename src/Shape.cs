/*
 * Image sized to its parent canvas that passes one rectangle's bounds to its material as _MinX,
 * _MinY, _MaxX and _MaxY. NewPlayerHelpUI calls setRect with each tutorial step.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shape : Image {
    float w;
    float h;

    public Rect rect = new Rect(0, 0, 100, 100);

    RectTransform rect1;

    void Awake()
    {
        Canvas c = GetComponentInParent<Canvas>();

        if (c != null)
        {
            rect1 = c.GetComponent<RectTransform>();

            if (rect1!=null)
            {
                w = rect1.sizeDelta.x;
                h = rect1.sizeDelta.y;
                // Sizing to the canvas makes the image cover it.
                this.rectTransform.sizeDelta = rect1.sizeDelta;
            }

            
        }

       
    }

	void OnDestroy () {
	    
	}

    public void setRect(NewPlayerDataInfo npdi)
    {
        rect = npdi.rect;

        if (NewPlayerHelpManager.instance.btnRectHelp.hasRect(npdi.id))//有可能要大小
        {
            // A btnRectHelp rectangle for the step id replaces the configured rect as given,
            // without the half-canvas shift OnPointerDown applies.
            rect = NewPlayerHelpManager.instance.btnRectHelp.getRect(npdi.id);
        }

        float minX = rect.x;
        float minY = rect.y;

        // Bounds as min and max corners, e.g. rect (10, 20, 100, 50) gives 10, 20 to 110, 70.
        float maxX = rect.x + rect.width;
        float maxY = rect.y + rect.height;

        

        material.SetFloat("_MinX", minX);
        material.SetFloat("_MinY", minY);

        material.SetFloat("_MaxX", maxX);
        material.SetFloat("_MaxY", maxY);

    }
	
}
