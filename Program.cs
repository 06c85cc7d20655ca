// The start: builds the two scenes from the scripts in src/ as the engine loads them, and runs a frame a line of input.
using System;
using System.Linq;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Frame calls this hook to fill a scene. The static constructor sets it before any Step or
    /// Main code runs, so it is in place before the first frame builds anything.
    /// </summary>
    static Program() => SceneManager.build = Build;

    public static void Main()
    {
        // This only asks for the scene. It is built at the start of the first frame, so the first
        // line's output already shows main.
        SceneManager.LoadSceneAsync("main");
        // Every input line, an empty one included, runs exactly one frame and prints the state
        // after it. The loop ends when input ends.
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Step(line));
    }

    // One frame, with what the line says the player does in it.
    public static string Step(string line)
    {
        // Empty entries are dropped, so repeated spaces are harmless. An empty line gives no words
        // and runs a bare frame.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string click = null;
        switch (w.FirstOrDefault())
        {
            // A click, key or wait line without a second word throws here, and Enum.Parse throws
            // on an unknown key name.
            case "click": click = w[1]; break;
            case "key": Input.keysDown.Add(Enum.Parse<KeyCode>(w[1])); break;
            case "wait": Time.time += float.Parse(w[1]); break;
            case "touch":
                var n = w.Skip(1).Select(float.Parse).ToArray();
                // Numbers are read in fours: position x and y, then delta x and y. A trailing
                // group of fewer than four is dropped. For example, "touch 0 0 0 0 120 0 20 0"
                // adds a still finger at the origin and one at 120,0 that moved by 20,0.
                for (int i = 0; i + 3 < n.Length; i += 4)
                    Input.touches.Add(new Touch(new Vector2(n[i], n[i + 1]), new Vector2(n[i + 2], n[i + 3])));
                break;
        }
        // Frame clears the keys and touches added above, so they last one frame, while Time.time
        // keeps accumulating across lines.
        SceneManager.Frame(click);
        return Show();
    }

    static string Show()
    {
        var s = new StringBuilder(SceneManager.scene);
        // Only active root objects print, in creation order. A button's text comes from its child
        // label through GetComponentInChildren.
        foreach (var o in SceneManager.objects.Where(o => o.parent == null && o.activeInHierarchy))
        {
            s.Append("\n  " + o.name);
            var text = o.GetComponentInChildren<Text>();
            if (text != null) s.Append($" \"{text.text}\" alpha {text.color.a}");
            var image = o.GetComponent<Image>();
            var p = o.transform.localPosition;
            if (image != null) s.Append($" sprite {image.sprite?.name} alpha {image.color.a} scale {o.transform.localScale.x} at {p.x},{p.y}");
        }
        // These statics outlive scene loads, so printing them shows state carried from the menu to
        // the game and back.
        s.Append($"\n  firstLoad {detectClicks.firstLoad} timeGame {detectClicks.timeGame} LanguageRuEn {detectClicks.LanguageRuEn}");
        if (BannerView.shown != null) s.Append($"\n  banner {BannerView.shown.adUnitId} {BannerView.shown.position}");
        return s.ToString();
    }

    static void Build(string scene)
    {
        if (scene == "main")
        {
            // The background carries the menu script. The script gets its labels, buttons and
            // sprite through the fields set here, before its Start runs later in the same frame.
            var menu = new GameObject("background").AddComponent<Image>().gameObject.AddComponent<detectClicks>();
            menu.tapToPlay = Label("tapToPlay", "Tap to play");
            menu.tapToPlay.gameObject.AddComponent<taxeFade>();
            menu.Loading = Label("Loading", "Loading");
            // Loading starts fully transparent. The casual start test expects alpha 1 once a mode
            // is picked.
            menu.Loading.color = new Color(1, 1, 1, 0);
            menu.tap = Button("tap", "");
            menu.noTime = Button("noTime", "Игра");
            menu.Time = Button("Time", "Игра на время");
            menu.Language = Button("Language", "Ru");
            menu.spr = new Sprite("spr");
            new GameObject("myadd").AddComponent<myadd>();
        }
        else if (scene == "game")
        {
            var map = new GameObject("map");
            map.AddComponent<Image>();
            // The zoom tests expect this start position multiplied by the scale: 100,50 at scale
            // 0.25 gives 25,12.5.
            map.transform.localPosition = new Vector3(100, 50, 0);
            var zoom = map.AddComponent<Scale>();
            map.AddComponent<PintchImage>();
            zoom.Zoom = Button("Zoom", "+");
            zoom.Rezoom = Button("Rezoom", "-");
            new GameObject("backkey").AddComponent<backkey>();
        }
    }

    static Button Button(string name, string label)
    {
        var button = new GameObject(name).AddComponent<Button>();
        // The label is a child named after the button plus " label". Show reports its text on the
        // button's line, and tests find it by that name.
        Label(name + " label", label, button.gameObject);
        return button;
    }

    static Text Label(string name, string text, GameObject parent = null)
    {
        var label = new GameObject(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }
}
