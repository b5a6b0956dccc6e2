using UnityEngine;

/// <summary>
/// Glides its RectTransform to pos (an anchored position), e.g. a marker moving to the selected cell.
/// </summary>
public class MoveHelper : MonoBehaviour
{
    public Vector2 pos;
    public float speed = 10f;

    void Update()
    {
        RectTransform rt = (RectTransform)transform;
        rt.anchoredPosition = Vector2.Lerp(rt.anchoredPosition, pos, Mathf.Min(1f, speed * Time.deltaTime));
    }
}
