/*
 * One digit of the combo counter: setNum shows the sprite at index value and shakes the object
 * only when the digit changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ComboNumber : MonoBehaviour
{
    public List<Sprite> numTextureList;
    private Image _image;
    private Image _image1;
    private int _lastNum = 0;

    // Use this for initialization
    void Awake()
    {
        _image = gameObject.AddComponent<Image>();
    }

    void Start()
    {

    }

    public void setNum(int value)
    {
        if (_lastNum != value)
        {
            iTween.ShakeScale(gameObject, new Vector3(0.5f, 0.5f, 1f), 0.1f);
            _lastNum = value;
        }
        _image.overrideSprite = numTextureList[value];
        // Resizes the rect to fit the sprite; ComboUI reads that size as sizeDelta for its layout.
        _image.SetNativeSize();
    }
}
