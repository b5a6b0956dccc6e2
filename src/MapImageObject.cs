/*
 * Reads sprite rectangles for three named images from a parsed atlas description and cuts Sprites
 * out of one shared texture. MapImageObject.parse takes the "frames" table and hands each named
 * entry to SpriteUVData.parse, which copies its numbers into Rects and Vector2s. The create
 * methods need texture assigned first and use only the frame rect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpriteUVData
{
    public string spriteName;
    public Rect frame;
    public bool rotated;
    public bool trimmed;
    public Rect spriteSourceSize;
    public Vector2 sourceSize;

    public void parse(Hashtable data,string spriteNameStr)
    {
        // A missing key gives null here, and the later indexing or bool cast throws, so every key
        // read below must be present in the entry.
        Hashtable frameX = (Hashtable)data["frame"];
        Hashtable spriteSourceSizeX = (Hashtable)data["spriteSourceSize"];
        Hashtable sourceSizeX = (Hashtable)data["sourceSize"];
        spriteName = spriteNameStr;
        rotated = (bool)data["rotated"];
        trimmed = (bool)data["trimmed"];
        sourceSize = new Vector2();
        // Convert.ToInt32 accepts any boxed number, so JSON doubles work; 12.5 rounds to 12,
        // because ties go to the even integer.
        sourceSize.x = System.Convert.ToInt32(sourceSizeX["w"]);
        sourceSize.y = System.Convert.ToInt32(sourceSizeX["h"]); 
        frame = new Rect();
        frame.x = System.Convert.ToInt32(frameX["x"]);
        frame.y = System.Convert.ToInt32(frameX["y"]);
        frame.width = System.Convert.ToInt32(frameX["w"]);
        frame.height = System.Convert.ToInt32(frameX["h"]);
        spriteSourceSize = new Rect();
        spriteSourceSize.x = System.Convert.ToInt32(spriteSourceSizeX["x"]);
        spriteSourceSize.y = System.Convert.ToInt32(spriteSourceSizeX["y"]);
        spriteSourceSize.width = System.Convert.ToInt32(spriteSourceSizeX["w"]);
        spriteSourceSize.height = System.Convert.ToInt32(spriteSourceSizeX["h"]);
    }
}

public class MapImageObject : ScriptableObject {

    public int mapId;
    public Texture2D texture;
    public SpriteUVData sky = new SpriteUVData();
    public SpriteUVData center = new SpriteUVData();
    public SpriteUVData road = new SpriteUVData();
    /// <summary>
    /// The normalized pivot (0,1) is the rect's top-left corner; at 1 pixel per unit, a
    /// 640-pixel-wide frame spans 640 world units.
    /// </summary>
    private Vector2 piovt = new Vector2(0f,1f);

    public void parse(object obj)
    {
        Hashtable hs = (Hashtable)obj;
        Hashtable framesX = (Hashtable)hs["frames"];

        sky.parse((Hashtable)framesX["sky.png"],"sky.png");
        center.parse((Hashtable)framesX["center.png"], "center.png");
        road.parse((Hashtable)framesX["road.png"], "road.png");
    }

    public Sprite createSky()
    {
        Sprite skySprite = Sprite.Create(texture, sky.frame, piovt, 1f);
        return skySprite;
    }
    
    public Sprite createCenter()
    {
        Sprite sprite = Sprite.Create(texture, center.frame, piovt, 1f);
        return sprite;

    }

    public Sprite createRoad()
    {
        Sprite sprite = Sprite.Create(texture, road.frame, piovt, 1f);
        return sprite;
    }
}
