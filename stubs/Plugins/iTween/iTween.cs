// Stand-in for the iTween tweening plugin: each call adds an iTween component to the target that
// moves, scales, rotates, fades (UI Graphic alpha of the object and its children) or shakes it
// linearly over "time" seconds in Update after "delay", repeating per loopType, and sends the
// "onupdate"/"oncomplete" method names to "onupdatetarget"/"oncompletetarget" (else the target)
// with "onupdateparams"/"oncompleteparams". A new tween of the same kind replaces the running one.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }

    public LoopType loopType = LoopType.none;

    private string method;
    private Hashtable args;
    private float time;
    private float delay;
    private float elapsed;
    private bool started;
    private bool backward;
    private bool isLocal;
    private Vector3 from;
    private Vector3 to;
    private Vector3 shaken;
    private Graphic[] graphics;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        // An odd trailing argument is dropped here; iTween.Hash instead logs an error and returns
        // null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { launch(target, "move", Hash("position", position, "time", time), false); }
    public static void MoveFrom(GameObject target, Vector3 position, float time) { launch(target, "move", Hash("position", position, "time", time), true); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { launch(target, "scale", Hash("scale", scale, "time", time), false); }
    public static void ScaleFrom(GameObject target, Vector3 scale, float time) { launch(target, "scale", Hash("scale", scale, "time", time), true); }
    public static void RotateTo(GameObject target, Vector3 rotation, float time) { launch(target, "rotate", Hash("rotation", rotation, "time", time), false); }
    public static void RotateAdd(GameObject target, Hashtable args) { launch(target, "rotateAdd", args, false); }
    public static void FadeTo(GameObject target, float alpha, float time) { launch(target, "fade", Hash("alpha", alpha, "time", time), false); }
    public static void FadeFrom(GameObject target, float alpha, float time) { launch(target, "fade", Hash("alpha", alpha, "time", time), true); }
    public static void ShakePosition(GameObject target, Vector3 amount, float time) { launch(target, "shakePosition", Hash("amount", amount, "time", time), false); }
    public static void ShakeScale(GameObject target, Vector3 amount, float time) { launch(target, "shakeScale", Hash("amount", amount, "time", time), false); }

    // A "From" tween puts the target at the given value at once and tweens back to where it was.
    private static void launch(GameObject target, string method, Hashtable args, bool fromGiven)
    {
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.method == method)
            {
                old.enabled = false;
                Destroy(old);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.method = method;
        tween.args = args;
        tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        tween.isLocal = args.Contains("islocal") && (bool)args["islocal"];
        if (args.Contains("looptype"))
        {
            tween.loopType = (LoopType)Enum.Parse(typeof(LoopType), args["looptype"].ToString(), true);
        }
        if (fromGiven)
        {
            tween.begin();
            Vector3 v = tween.from;
            tween.from = tween.to;
            tween.to = v;
            tween.apply(0);
        }
    }

    void Update()
    {
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!started)
        {
            begin();
        }
        elapsed += Time.deltaTime;
        // Progress is linear here and any "easetype" entry is ignored; iTween eases by default
        // (easeOutExpo).
        float t = time > 0 ? Mathf.Clamp01(elapsed / time) : 1f;
        apply(backward ? 1 - t : t);
        callback("onupdate");
        if (t < 1)
        {
            return;
        }
        if (loopType == LoopType.none)
        {
            enabled = false;
            Destroy(this);
            callback("oncomplete");
            return;
        }
        elapsed = 0;
        if (loopType == LoopType.pingPong)
        {
            backward = !backward;
        }
    }

    private void begin()
    {
        started = true;
        switch (method)
        {
            case "move":
                from = isLocal ? transform.localPosition : transform.position;
                to = vector("position", from);
                break;
            case "scale":
                from = transform.localScale;
                to = vector("scale", from);
                break;
            case "rotate":
                from = isLocal ? transform.localEulerAngles : transform.eulerAngles;
                to = vector("rotation", from);
                break;
            case "rotateAdd":
                from = transform.localEulerAngles;
                to = from + vector("amount", Vector3.zero);
                break;
            case "fade":
                // This stub fades UI Graphic components; iTween's fade changes the alpha of
                // renderer materials (and GUIText or GUITexture), so the two act on different
                // objects.
                graphics = GetComponentsInChildren<Graphic>();
                from.x = graphics.Length > 0 ? graphics[0].color.a : 1f;
                to.x = Convert.ToSingle(args["alpha"]);
                break;
            default:
                to = vector("amount", Vector3.zero);
                break;
        }
    }

    // The Vector3 under key, or basis, with any "x", "y", "z" entries laid over it.
    private Vector3 vector(string key, Vector3 basis)
    {
        Vector3 v = args[key] is Vector3 ? (Vector3)args[key] : basis;
        if (args.Contains("x")) v.x = Convert.ToSingle(args["x"]);
        if (args.Contains("y")) v.y = Convert.ToSingle(args["y"]);
        if (args.Contains("z")) v.z = Convert.ToSingle(args["z"]);
        return v;
    }

    private void apply(float t)
    {
        Vector3 v = from + (to - from) * t;
        switch (method)
        {
            case "move":
                if (isLocal) transform.localPosition = v; else transform.position = v;
                break;
            case "scale":
                transform.localScale = v;
                break;
            case "rotate":
                if (isLocal) transform.localEulerAngles = v; else transform.eulerAngles = v;
                break;
            case "rotateAdd":
                transform.localEulerAngles = v;
                break;
            case "fade":
                foreach (Graphic g in graphics)
                {
                    Color c = g.color;
                    c.a = v.x;
                    g.color = c;
                }
                break;
            default:
                // A shake offsets the target by a random amount that shrinks to nothing at the end.
                Vector3 offset = new Vector3(UnityEngine.Random.Range(-to.x, to.x), UnityEngine.Random.Range(-to.y, to.y), UnityEngine.Random.Range(-to.z, to.z)) * (1 - t);
                if (method == "shakePosition") transform.position += offset - shaken; else transform.localScale += offset - shaken;
                shaken = offset;
                break;
        }
    }

    /// <summary>
    /// Only "onupdate" and "oncomplete" are sent here; iTween also calls an "onstart" entry when
    /// the tween begins, which this stub never does.
    /// </summary>
    private void callback(string name)
    {
        if (args[name] == null)
        {
            return;
        }
        GameObject target = args[name + "target"] as GameObject ?? gameObject;
        target.SendMessage((string)args[name], args[name + "params"], SendMessageOptions.DontRequireReceiver);
    }
}
