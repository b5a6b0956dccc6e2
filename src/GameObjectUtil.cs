using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Object helpers: the shared gray UI material, camera screenshots for sharing and reading a
/// config row's column by name.
/// </summary>
public class GameObjectUtil
{
    private static Material _grayMaterial;

    public static Material grayMaterial
    {
        get
        {
            if (_grayMaterial == null)
            {
                _grayMaterial = new Material(Shader.Find("ui/gray"));
            }
            return _grayMaterial;
        }
    }

    /// <summary>
    /// At the end of the frame renders the camera into rect, saves it and a quarter-size thumbnail
    /// as PNG under persistentDataPath and hands both paths to GameControl.weChatShard.
    /// </summary>
    public static IEnumerator captureByCamera(Camera camera, Rect rect)
    {
        yield return new WaitForEndOfFrame();

        int w = (int)rect.width;
        int h = (int)rect.height;
        RenderTexture rt = new RenderTexture(w, h, 0);
        camera.targetTexture = rt;
        camera.Render();
        RenderTexture.active = rt;
        Texture2D shot = new Texture2D(w, h, TextureFormat.RGB24, false);
        shot.ReadPixels(rect, 0, 0);
        shot.Apply();
        camera.targetTexture = null;
        RenderTexture.active = null;
        Object.Destroy(rt);

        // The thumbnail takes every fourth pixel of every fourth row.
        Color[] pixels = shot.GetPixels();
        int tw = w / 4;
        int th = h / 4;
        Color[] small = new Color[tw * th];
        for (int y = 0; y < th; y++)
        {
            for (int x = 0; x < tw; x++)
            {
                small[y * tw + x] = pixels[y * 4 * w + x * 4];
            }
        }
        Texture2D thumb = new Texture2D(tw, th, TextureFormat.RGB24, false);
        thumb.SetPixels(0, 0, tw, th, small);
        thumb.Apply();

        string filename = Application.persistentDataPath + "/shareImage.png";
        string filenameThumb = Application.persistentDataPath + "/shareImageThumb.png";
        File.WriteAllBytes(filename, shot.EncodeToPNG());
        File.WriteAllBytes(filenameThumb, thumb.EncodeToPNG());
        Object.Destroy(shot);
        Object.Destroy(thumb);

        if (GameControl.weChatShard != null)
        {
            GameControl.weChatShard(filename, filenameThumb);
        }
    }

    /// <summary>
    /// The value of the public property called name, as text; null when there is none.
    /// </summary>
    public static string getPropertyValue(object obj, string name)
    {
        System.Reflection.PropertyInfo pi = obj.GetType().GetProperty(name);
        return pi != null ? System.Convert.ToString(pi.GetValue(obj, null)) : null;
    }
}
