// Stand-in for the LWF animation renderer's Unity component. Nothing is drawn: Load reads the
// movie's motions and rootMovie plays them frame by frame in Update, raising their events.
//
// Data format: a TextAsset at the Resources path given to Load (Assets/Resources/<path>.txt or
// .bytes), one entry per line, blank lines and lines starting with # skipped:
//   fps 24                      frame rate (default 30)
//   stand 10                    a motion label and its frame count
//   attack 12 attack@6 hit@9    frames carrying named events (raised when the frame is entered)
// Without the resource, or for a label it does not list, a motion plays 10 frames with no events.
using LWF;
using UnityEngine;

public class LWFObject : MonoBehaviour
{
    public Movie rootMovie;

    protected virtual void Awake()
    {
    }

    // Only the data path counts; textures, fonts, cameras, render settings and handlers the real
    // renderer takes have nothing to do here.
    public void Load(string path, string texturePrefix = "", string fontPrefix = "",
        float zOffset = 0, float zRate = 1, int renderQueueOffset = 0,
        Camera renderCamera = null, Camera inputCamera = null,
        bool autoUpdate = true, bool useAdditionalColor = false,
        object handler1 = null, object handler2 = null, object handler3 = null,
        object handler4 = null, object handler5 = null, object handler6 = null,
        string shaderName = null)
    {
        TextAsset data = Resources.Load<TextAsset>(path);
        rootMovie = new Movie(data != null ? data.text : string.Empty);
    }

    public void SetFrameRate(float fps)
    {
        if (rootMovie != null)
        {
            rootMovie.frameRate = fps;
        }
    }

    public virtual void Update()
    {
        if (rootMovie != null)
        {
            rootMovie.Exec(Time.deltaTime);
        }
    }

    public virtual void OnDestroy()
    {
        rootMovie = null;
    }
}
