/*
 * Sprite whose loadData loads the fairy animation and textures from the fixed data/fairy location
 * as LWF.
 */
using UnityEngine;

public class FairySprite : GameSprite
{
    public FairySprite()
    {
    }

    public override void loadData()
    {
        Load("data/fairy/fairy",
            "data/fairy/",
            string.Empty,
            0,
            1,
            0,
            null,
            null,
            true,
            false, null, null, null, null, null, null, "LWF"
            );
    }
}
