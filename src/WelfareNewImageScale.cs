/*
 * Pulses an image's scale between 1 and about 1.2 while active, and hides the image by setting
 * alpha to zero when stopped. startScale restarts the pulse from scale 1. The animation runs from
 * creation because start begins true.
 */
using UnityEngine;
using UnityEngine.UI;

public class WelfareNewImageScale : MonoBehaviour
{
    public Image image;
    private float count;
    private bool change;
    private float delay = 0.5f;
    private Vector3 scale = Vector3.one;
    private bool start = true;

    void Start()
    {

    }

    public void startScale()
    {
        Color colo = image.color;
        colo.a = 1;
        image.color = colo;
        count = 0;
        scale = Vector3.one;
        change = false;
        start = true;
    }

    public void stopScale()
    {
        Color colo = image.color;
        colo.a = 0;
        image.color = colo;
        // Only visibility changes here; the scale stays at its last value.
        start = false;
    }

    void Update()
    {
        if (!start)
            return;
        count += Time.deltaTime;
        // count wraps every 0.5 s and change flips, so value ramps from 0 to 1 and back, giving
        // one full pulse per second.
        if (count >= delay)
        {
            count -= delay;
            change = !change;
        }
        float value = 0;
        if (!change)
        {
            value = count / delay;
        }
        else
        {
            value = 1 - count / delay;
        }
        scale.x = easeOutExpo(1f, 1.2f, value);
        scale.y = easeOutExpo(1f, 1.2f, value);

        image.rectTransform.localScale = scale;
    }

    /// <summary>
    /// Exponential ease-out: value 0.5 gives 1 + 0.2 × (1 − 1/32) ≈ 1.194, so most of the growth
    /// happens early.
    /// </summary>
    private float easeOutExpo(float start, float end, float value)
    {
        end -= start;
        return end * (-Mathf.Pow(2, -10 * value) + 1) + start;
    }
}
