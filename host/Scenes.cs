// The host's scene builders: the root objects that the game's two scenes hold in the editor,
// created by name with their components, and the host's view of the open panels.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    static T Make<T>(string name, string tag = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        return go.AddComponent<T>();
    }

    static RectTransform Canvas(string name, string tag = null)
    {
        return (RectTransform)Make<Canvas>(name, tag).transform;
    }

    public static void BuildLoadingScene()
    {
        Make<Camera>("Main Camera", "MainCamera");
        Make<EventSystem>("EventSystem");
        Canvas("Canvas", "MainCanvas");
        Make<ApplicationControl>("ApplicationControl");
        Make<Main>("Main");
    }

    public static void BuildMainScene()
    {
        // The battle camera: orthographic, one unit a pixel, looking at the map from z = -10.
        Camera camera = Make<Camera>("Main Camera", "MainCamera");
        camera.orthographic = true;
        camera.orthographicSize = Screen.height / 2f;
        camera.transform.position = new Vector3(0, 0, -10);
        camera.gameObject.AddComponent<CameraShake>();
        Make<Camera>("ShareCamera");
        Make<EventSystem>("EventSystem");
        Make<ApplicationControl>("ApplicationControl");
        Make<BossKillHeroHelp>("BossKillHeroHelp");
        Make<WeChatHelper>("WeChatHelper");

        Make<SoundManager>("soundManager");
        // The icon lists the designer filled with art, one blank sprite per icon the game indexes.
        SpriteManager sprites = Make<SpriteManager>("spriteManager");
        sprites.hisl = Part<HeroIconSpriteList>(sprites, "hisl");
        sprites.hisl.heroIcon = Blank(34);
        sprites.hisl.heroSkillIcon = Blank(10);
        sprites.hisl.heroWeaponIcon = Blank(33);
        sprites.ai = Part<ArtifactIcon>(sprites, "ai");
        sprites.ai.artifactIconSpriteList = Blank(30);
        sprites.si = Part<ShopIcon>(sprites, "si");
        sprites.si.shopIconSpriteList = Blank(8);
        sprites.psi = Part<PlayerSkillIcon>(sprites, "psi");
        sprites.psi.skillIcon = Blank(6);
        sprites.taskIcon = Part<everydayTaskIcon>(sprites, "taskIcon");
        sprites.taskIcon.iconList = Blank(8);
        MapManager map = Make<MapManager>("mapManager");
        map.skyLayer = Part<SpriteRenderer>(map, "sky");
        map.centerLayer = Part<SpriteRenderer>(map, "center");
        map.roadLayer = Part<SpriteRenderer>(map, "road");
        Make<TouchManager>("touchManager");
        Make<PlayerTapManager>("playerTabManager");
        // Start runs in this order: each manager listens before the Start that raises its event
        // (PlayerManager's artifact refresh loads the saved skills, HeroManager's the skill timers
        // and the hero DPS trophy).
        Make<SkillManager>("skillManager");
        Make<PlayerManager>("playerManager");
        Make<TrophyManager>("trophyManager");
        Make<HeroManager>("heroManager");
        Make<EnemyManager>("enemyManager");
        Make<PowerUpManager>("powerUpManager");
        Make<BattleManager>("battleManager");
        Make<TapBattleManager>("tapBattleManager");
        Make<NewPlayerHelpManager>("newPlayerHelpManager");
        Make<AngerManager>("angerManager");
        FairyManager fairies = Make<FairyManager>("fairyManager");
        fairies.fairyPrefab = ResLoader.loadGameRes(PathConst.FAIRY_PREFAB_PATH) as GameObject;
        Make<ActiveManager>("activeManager");

        RectTransform main = Canvas("mainUICanvas");
        RectTransform share = Canvas("shareCanvas");
        share.gameObject.AddComponent<ShareChange>();
        RectTransform helper = Canvas("newHelperCanvas");
        RectTransform effect = Canvas("effectCanvas");
        SecondSceneUI ui = Make<SecondSceneUI>("SecondSceneUI");
        ui.mainUICanvasRT = main;
        ui.shareCanvasRT = share;
        ui.newHelperCanvasRT = helper;
        ui.effectCanvasRT = effect;
    }

    static T Part<T>(Component owner, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(owner.transform, false);
        return go.AddComponent<T>();
    }

    static Sprite[] Blank(int count)
    {
        Sprite[] list = new Sprite[count];
        for (int i = 0; i < count; i++) list[i] = Resources.Load<Sprite>("images/blank");
        return list;
    }

    // The active object of that name; when several share it, an enabled button on the panel drawn
    // last (on top) is preferred.
    public static GameObject FindActive(string name)
    {
        GameObject found = null, clickable = null;
        foreach (GameObject root in EngineLoop.AllRootObjects)
            foreach (Transform t in root.GetComponentsInChildren<Transform>())
            {
                GameObject go = t.gameObject;
                if (!go.activeInHierarchy || (go.name != name && go.name != name + "(Clone)")) continue;
                found = go;
                Selectable selectable = go.GetComponent<Selectable>();
                if (selectable != null && selectable.interactable) clickable = go;
            }
        return clickable ?? found;
    }

    // Each active object under a canvas that shows text, with its path and the text; each active
    // button, toggle, slider and input field a finger reaches, by the address `click` takes, with the
    // texts of its row (or its own; a field's text), and each other object a pointer click, down or
    // up reaches; then what answers a touch at its place (a QTE button, a flying fairy) with its
    // screen point.
    public static void PrintUI(TextWriter o)
    {
        foreach (GameObject root in EngineLoop.AllRootObjects)
        {
            if (root.GetComponent<Canvas>() == null || !root.activeInHierarchy) continue;
            foreach (Transform panel in root.transform)
            {
                if (!panel.gameObject.activeInHierarchy) continue;
                o.WriteLine("[" + panel.name + "]");
                foreach (Text text in panel.GetComponentsInChildren<Text>())
                    if (!string.IsNullOrEmpty(text.text)) o.WriteLine("  " + text.name + ": " + text.text.Replace("\n", " "));
                foreach (Selectable s in panel.GetComponentsInChildren<Selectable>())
                {
                    if (!(s is Button || s is Toggle || s is Slider || s is InputField) || !Reachable(s.gameObject)) continue;
                    string kind = s is Slider ? "slider " + ((Slider)s).value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        : s is InputField ? "input" : (s is Toggle ? "toggle" : "button") + (!s.interactable ? ", off" : s is Toggle && ((Toggle)s).isOn ? ", on" : "");
                    List<string> texts = s is InputField ? new List<string> { ((InputField)s).text } : Texts(Row(s.gameObject) ?? s.gameObject);
                    texts.Insert(0, "  (" + kind + ") " + Address(s.gameObject));
                    o.WriteLine(string.Join(" | ", texts));
                }
                foreach (GameObject go in Pointed(panel))
                {
                    List<string> texts = Texts(Row(go) ?? go);
                    texts.Insert(0, "  (pointer) " + Address(go));
                    o.WriteLine(string.Join(" | ", texts));
                }
            }
        }
        if (TouchManager.touchBeginEvent == null) return;
        o.WriteLine("[touch]");
        foreach (Delegate d in TouchManager.touchBeginEvent.GetInvocationList())
        {
            Component c = d.Target as Component;
            if (c == null || !c.gameObject.activeInHierarchy) continue;
            Vector3 p = ScreenPoint(c.gameObject);
            o.WriteLine("  " + Address(c.gameObject) + " at " + Mathf.RoundToInt(p.x) + "," + Mathf.RoundToInt(p.y));
        }
    }

    // Beside buttons, toggles, sliders and input fields, what answers a pointer click, down or up
    // inside a panel: each object whose own components handle it, or, where that object shows no
    // image, the images beneath it that the view makes by name rather than for a field (the
    // drums: the handler reads which of them the pointer lands on).
    static List<GameObject> Pointed(Transform panel)
    {
        List<GameObject> found = new List<GameObject>();
        foreach (MonoBehaviour m in panel.GetComponentsInChildren<MonoBehaviour>())
        {
            if (!(m is IPointerClickHandler || m is IPointerDownHandler || m is IPointerUpHandler) || m.GetComponent<Selectable>() != null) continue;
            List<GameObject> parts = new List<GameObject>();
            if (m.GetComponent<Image>() == null)
                foreach (Image image in m.GetComponentsInChildren<Image>()) if (!ForField(image.transform, m.transform)) parts.Add(image.gameObject);
            if (parts.Count == 0) parts.Add(m.gameObject);
            foreach (GameObject go in parts) if (!found.Contains(go) && Reachable(go)) found.Add(go);
        }
        return found;
    }

    // Whether an object bears the name of a field of a component above it, up to an ancestor: the
    // view made it for that field.
    static bool ForField(Transform t, Transform upTo)
    {
        for (Transform above = t.parent; above != null; above = above == upTo ? null : above.parent)
            foreach (Component c in above.GetComponents<Component>())
                if (c.GetType().GetField(t.name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null) return true;
        return false;
    }

    // The screen point of an object: a canvas covers the screen, so its points are screen points;
    // any other object is where the main camera sees it.
    public static Vector3 ScreenPoint(GameObject go)
    {
        Vector3 p = go.transform.position;
        if (go.GetComponentInParent<Canvas>() == null && Camera.main != null) p = Camera.main.WorldToScreenPoint(p);
        p.z = 0;
        return p;
    }

    // The address of an active object: its name when no other active object has it, else the
    // nearest object around it that holds it once (a list row: item3/lvUpBtn), else its place
    // among the active objects of that name (btn#2). A name held by several active objects gets
    // that place too (cell#2/btn).
    public static string Address(GameObject go)
    {
        string name = Plain(go.name);
        if (Named(null, name).Count == 1) return name;
        for (Transform around = go.transform.parent; around != null; around = around.parent)
            if (Named(around, name).Count == 1) return Step(around.gameObject) + "/" + name;
        return Step(go);
    }

    static string Step(GameObject go)
    {
        List<GameObject> same = Named(null, Plain(go.name));
        return Plain(go.name) + (same.Count == 1 ? "" : "#" + same.IndexOf(go));
    }

    // The active object at an address (or a name no other active object has); null when none or
    // several.
    public static GameObject Find(string address)
    {
        GameObject at = null;
        foreach (string step in address.Split('/'))
        {
            int hash = step.LastIndexOf('#'), place;
            string name = step;
            if (hash < 0 || !int.TryParse(step.Substring(hash + 1), out place)) place = -1;
            else name = step.Substring(0, hash);
            List<GameObject> named = Named(at == null ? null : at.transform, name);
            at = place < 0 ? (named.Count == 1 ? named[0] : null) : (place < named.Count ? named[place] : null);
            if (at == null) return null;
        }
        return at;
    }

    // The addresses of the active objects of that name that a finger reaches.
    public static List<string> Addresses(string name)
    {
        List<string> all = new List<string>();
        foreach (GameObject go in Named(null, name)) if (Reachable(go)) all.Add(Address(go));
        return all;
    }

    // The active objects of that name (a copy's too) inside an object or the whole scene, in the
    // order they are drawn.
    static List<GameObject> Named(Transform inside, string name)
    {
        List<GameObject> found = new List<GameObject>();
        if (inside != null) foreach (Transform t in inside) Collect(t, name, found);
        else foreach (GameObject root in EngineLoop.AllRootObjects) Collect(root.transform, name, found);
        return found;
    }

    static void Collect(Transform t, string name, List<GameObject> found)
    {
        if (!t.gameObject.activeInHierarchy) return;
        if (Plain(t.name) == name) found.Add(t.gameObject);
        foreach (Transform child in t) Collect(child, name, found);
    }

    static string Plain(string name)
    {
        while (name.EndsWith("(Clone)")) name = name.Substring(0, name.Length - 7);
        return name;
    }

    // The list row an object is on: the nearest object around it that is one of several active
    // copies of a cell (siblings carrying the same components).
    static GameObject Row(GameObject go)
    {
        for (Transform row = go.transform.parent; row != null && row.parent != null; row = row.parent)
            if (Rows(row).Count > 0) return row.gameObject;
        return null;
    }

    // The other active rows beside a row.
    static List<Transform> Rows(Transform row)
    {
        List<Transform> rows = new List<Transform>();
        string kind = Kind(row);
        if (kind != "")
            foreach (Transform t in row.parent)
                if (t != row && t.gameObject.activeInHierarchy && Kind(t) == kind) rows.Add(t);
        return rows;
    }

    static string Kind(Transform t)
    {
        string kind = "";
        foreach (Component c in t.GetComponents<Component>()) if (!(c is Transform)) kind += c.GetType().Name + " ";
        return kind;
    }

    static List<string> Texts(GameObject go)
    {
        List<string> texts = new List<string>();
        foreach (Text text in go.GetComponentsInChildren<Text>())
            if (!string.IsNullOrEmpty(text.text)) texts.Add(text.text.Replace("\n", " "));
        return texts;
    }

    // Whether a finger reaches an active object. On a list row that shows no text, a button the
    // game shows on that row alone is drawn over the row (the hero list's last row shows its
    // weapon button), and the row's other buttons are beneath it.
    public static bool Reachable(GameObject go)
    {
        for (Transform row = go.transform.parent; row != null && row.parent != null; row = row.parent)
        {
            List<Transform> rows = Rows(row);
            if (rows.Count == 0 || Texts(row.gameObject).Count > 0 || Alone(go, rows)) continue;
            foreach (Selectable s in row.GetComponentsInChildren<Selectable>())
                if (Alone(s.gameObject, rows)) return false;
        }
        return true;
    }

    static bool Alone(GameObject go, List<Transform> rows)
    {
        return rows.TrueForAll(r => Named(r, Plain(go.name)).Count == 0);
    }
}
