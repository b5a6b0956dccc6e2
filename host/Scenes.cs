// The host's scene builders: the root objects that the game's two scenes hold in the editor,
// created by name with their components, and the host's view of the open panels.
using System;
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

    // Each active object under a canvas that shows text, with its path and the text.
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
                foreach (Button button in panel.GetComponentsInChildren<Button>())
                    if (button.interactable) o.WriteLine("  (button) " + button.name);
            }
        }
    }
}
