/*
 * Places a guide arrow image beside a target rectangle so that it points at the target from the
 * left, right, top or bottom. Awake caches the parent canvas size, so it must run before setData.
 * setData takes the rectangle from the data, unless the help manager has a rectangle registered
 * under the same id. It converts that rectangle to a top-left origin, then positions and rotates
 * the arrow, and finally adds any extra offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArrowImage : MonoBehaviour
{
    public Image image;

    /// <summary>
    /// Canvas width and height read in Awake; setData uses them to shift and flip the target
    /// rectangle.
    /// </summary>
    private float w;

    private float h;

    private void Awake()
    {
        Canvas componentInParent = base.GetComponentInParent<Canvas>();
        RectTransform component = componentInParent.GetComponent<RectTransform>();
        this.w = component.sizeDelta.x;
        this.h = component.sizeDelta.y;
    }

    public void setData(NewPlayerDataInfo npdi)
    {
        Vector2 anchoredPosition = default(Vector2);
        Rect rect = npdi.rect;
        // Resets the rotation to identity so the Rotate calls below start from zero on each call
        // instead of adding to the last call's angle.
        this.image.rectTransform.localRotation = default(Quaternion);
        this.image.rectTransform.Rotate(new Vector3(0f, 0f, 0f));
        // A rectangle registered with the help manager overrides the one in the data. Adding half
        // the canvas size moves it from a centre origin to a corner origin: on a 720-wide canvas,
        // x = -100 becomes 260.
        if (NewPlayerHelpManager.instance.btnRectHelp.hasRect(npdi.id))
        {
            rect = NewPlayerHelpManager.instance.btnRectHelp.getRect(npdi.id);
            rect.x += this.w / 2f;
            rect.y += this.h / 2f;
        }
        // Flips y so it measures from the canvas top to the rectangle's top edge: with h = 1280, y
        // = 100 and height = 50, y becomes 1130.
        rect.y = this.h - rect.y - rect.height;
        if (npdi.dir == ArrowDir.left)
        {
            // Left case: the arrow's centre sits half its own width left of the target's left
            // edge, level with the target's vertical middle.
            anchoredPosition.x = rect.x - this.image.rectTransform.sizeDelta.x / 2f;
            anchoredPosition.y = -(rect.y + rect.height / 2f);
        }
        else if (npdi.dir == ArrowDir.right)
        {
            anchoredPosition.x = rect.x + rect.width + this.image.rectTransform.sizeDelta.x / 2f;
            anchoredPosition.y = -(rect.y + rect.height / 2f);
            // The right-hand arrow is turned 180 degrees so it faces back toward the target; top
            // and bottom use -90 and 90.
            this.image.rectTransform.Rotate(new Vector3(0f, 0f, 180f));
        }
        else if (npdi.dir == ArrowDir.top)
        {
            anchoredPosition.x = rect.x + rect.width / 2f;
            anchoredPosition.y = -rect.y + this.image.rectTransform.sizeDelta.y / 2f;
            this.image.rectTransform.Rotate(new Vector3(0f, 0f, -90f));
        }
        else if (npdi.dir == ArrowDir.bottom)
        {
            anchoredPosition.x = rect.x + rect.width / 2f;
            anchoredPosition.y = -(rect.y + rect.height) - this.image.rectTransform.sizeDelta.y / 2f;
            this.image.rectTransform.Rotate(new Vector3(0f, 0f, 90f));
        }
        // The optional per-step offset is added after the side-based placement, so it nudges the
        // final position.
        if (npdi.extraLogic != null)
        {
            anchoredPosition += npdi.extraLogic.arrowOffset;
        }
        this.image.rectTransform.anchoredPosition = anchoredPosition;
    }
}
