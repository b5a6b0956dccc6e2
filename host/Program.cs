// The host: does the Unity engine's part for the game on the engine stand-in. It builds the two
// scenes' root objects, loads loadingScene and runs 30 frames a second, reading typed commands:
//   tap                a touch on the battle area
//   tap ADDRESS        a touch at the place of that object (a QTE button, a fairy)
//   click ADDRESS      a click on that active object
//   type ADDRESS TEXT  types TEXT into that active input field (a slider: moves it to TEXT)
//   ui                 prints the open panels, their visible texts, the address of each button,
//                      toggle, slider, input field and other object a pointer reaches with its
//                      row's texts, and what answers a touch at its place
//   wait SECONDS       lets the game run that long before the next command
//   background SECONDS the app leaves for the background that long, then comes back
//   back               presses the Back key for one frame
//   quit               quits the game
// An address is the name of an active object no other active object has, or what `ui` prints
// (item3/lvUpBtn, cell#2/btn).
// Options: --platform IPhonePlayer|Android (default desktop), --assets DIR, --prefs DIR.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    const float Frame = 1f / 30;

    public static int Main(string[] args)
    {
        string assets = null, prefs = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--platform") Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[i + 1]);
            else if (args[i] == "--assets") assets = args[i + 1];
            else if (args[i] == "--prefs") prefs = args[i + 1];
        }
        Start(assets ?? FindAssets(), prefs);
        var commands = new BlockingCollection<string>();
        new Thread(() => { string l; while ((l = Console.ReadLine()) != null) commands.Add(l); commands.CompleteAdding(); }) { IsBackground = true }.Start();
        while (!EngineLoop.QuitRequested)
        {
            string line;
            if (commands.TryTake(out line, (int)(Frame * 1000)))
            {
                if (!Command(line.Trim())) break;
            }
            else if (commands.IsCompleted) break;
            else EngineLoop.RunFrame(Frame);
        }
        return 0;
    }

    // Sets the engine's folders, registers the scenes and loads the first one.
    public static void Start(string assets, string prefs)
    {
        Application.dataPath = assets;
        Application.persistentDataPath = prefs ?? Path.Combine(Path.GetDirectoryName(assets), "run", "prefs");
        EngineLoop.RegisterScene("loadingScene", Scenes.BuildLoadingScene);
        EngineLoop.RegisterScene("mainScene", Scenes.BuildMainScene);
        Application.LoadLevel("loadingScene");
        EngineLoop.RunFrame(Frame);
    }

    // Runs one typed command; false ends the program.
    public static bool Command(string line)
    {
        string[] parts = line.Split(new[] { ' ' }, 2);
        switch (parts[0])
        {
            case "tap":
                GameObject touched = parts.Length > 1 ? Target(parts[1]) : null;
                if (parts.Length > 1 && touched == null) break;
                Input.PressMouse(touched != null ? Scenes.ScreenPoint(touched) : new Vector3(Screen.width / 2f, Screen.height * 0.6f, 0), touched);
                EngineLoop.RunFrame(Frame);
                Input.ReleaseMouse();
                EngineLoop.RunFrame(Frame);
                break;
            case "click":
                GameObject target = Target(parts.Length > 1 ? parts[1] : "");
                if (target != null) { EventSystem.Click(target); EngineLoop.RunFrame(Frame); }
                break;
            case "type":
                string[] typed = line.Split(new[] { ' ' }, 3);
                GameObject box = Target(typed.Length > 1 ? typed[1] : "");
                InputField field = box != null ? box.GetComponent<InputField>() : null;
                Slider slider = box != null ? box.GetComponent<Slider>() : null;
                string text = typed.Length > 2 ? typed[2] : "";
                if (slider != null) { slider.value = float.Parse(text, System.Globalization.CultureInfo.InvariantCulture); EngineLoop.RunFrame(Frame); }
                else if (box != null && field == null) Console.WriteLine(typed[1] + " is no input field or slider");
                else if (field != null) { field.text = text; field.onEndEdit.Invoke(field.text); EngineLoop.RunFrame(Frame); }
                break;
            case "ui":
                Scenes.PrintUI(Console.Out);
                break;
            case "wait":
                float seconds = parts.Length > 1 ? float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) : 1f;
                for (float t = 0; t < seconds && !EngineLoop.QuitRequested; t += Frame)
                {
                    EngineLoop.RunFrame(Frame);
                    Thread.Sleep((int)(Frame * 1000));
                }
                break;
            case "background":
                EngineLoop.Background(parts.Length > 1 ? float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) : 1f);
                EngineLoop.RunFrame(Frame);
                break;
            case "back":
                Input.PressKey(KeyCode.Escape);
                EngineLoop.RunFrame(Frame);
                break;
            case "quit":
                Application.Quit();
                EngineLoop.RunFrame(Frame);
                return false;
            case "":
                break;
            default:
                Console.WriteLine("commands: tap [ADDRESS], click ADDRESS, type ADDRESS TEXT, ui, wait SECONDS, background SECONDS, back, quit");
                break;
        }
        return true;
    }

    // The active object a finger reaches at that address; else says why there is none.
    static GameObject Target(string address)
    {
        GameObject go = Scenes.Find(address);
        if (go != null && Scenes.Reachable(go)) return go;
        List<string> all = Scenes.Addresses(address);
        if (go == null && all.Count > 1) Console.WriteLine(address + " is several: " + string.Join(" ", all));
        else Console.WriteLine("nothing a finger reaches at " + address);
        return null;
    }

    // The Assets folder beside the program or one of the folders above it.
    static string FindAssets()
    {
        for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            if (Directory.Exists(Path.Combine(dir, "Assets"))) return Path.Combine(dir, "Assets");
        return Path.Combine(Directory.GetCurrentDirectory(), "Assets");
    }
}
