/*
 * Runs a text-driven game session. Main reads --prefs and --seed, points PlayerPrefs at a file,
 * launches a Scene, then hands each stdin line to Execute until end of input or quit. Execute
 * turns a command into simulated touches, button events or engine steps, and Status reads the
 * scene back as one line. Game log output goes through Log, whose lastLog and repeats state
 * carries across commands until the loop calls Log(null).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's command loop: reads commands one a line, turns them into touches, button presses and
/// frames of game time, and prints a status line after each.
/// </summary>
public static class Program
{
    const string Usage = "commands: wait S | tap left|right | hold left|right S | press BUTTON | drag shop|level DX | click NAME | status | quit";
    /// <summary>
    /// Looked up once. Every Status call reads the bird's non-public offBoard flag through it and
    /// reports the inverse as onboard.
    /// </summary>
    static readonly FieldInfo OffBoard = typeof(FinalPla).GetField("offBoard", BindingFlags.Instance | BindingFlags.NonPublic);
    static string lastLog;
    static int repeats;

    public static int Main(string[] args)
    {
        string prefs = "game.prefs";
        // Without --seed each run takes its seed from the tick count, so only runs given an
        // explicit seed repeat.
        int seed = Environment.TickCount;
        // Arguments come in flag-value pairs. An unknown flag, a flag with no value, or a seed
        // that is not an integer (such as --seed x) prints usage and exits with 2.
        for (int i = 0; i < args.Length; i += 2)
        {
            if (i + 1 < args.Length && args[i] == "--prefs")
            {
                prefs = args[i + 1];
            }
            else if (i + 1 < args.Length && args[i] == "--seed" && int.TryParse(args[i + 1], out int n))
            {
                seed = n;
            }
            else
            {
                Console.Error.WriteLine("usage: dotnet run --project host -- [--prefs FILE] [--seed N]");
                return 2;
            }
        }
        Engine.Log = Log;
        PlayerPrefs.UseFile(prefs);
        Scene scene = Scene.Launch(seed);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string status = Execute(scene, line);
            // Prints any pending repeat count above the status. It also clears lastLog, so the
            // next command's first log line prints even if it matches the last one.
            Log(null);
            Console.WriteLine(status);
        }
        return 0;
    }

    /// <summary>
    /// Prints a game log line; a run of identical lines is collapsed into one and a count, as
    /// Unity's console collapses them.
    /// </summary>
    static void Log(string message)
    {
        // Example: the messages a, a, a, b print a, then (repeated 2 more times), then b.
        if (message != null && message == lastLog)
        {
            repeats++;
            return;
        }
        if (repeats > 0)
        {
            Console.WriteLine("  (repeated " + repeats + " more times)");
        }
        repeats = 0;
        lastLog = message;
        if (message != null)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Carries out one command and returns the status line (or the usage line for a bad command).
    /// </summary>
    public static string Execute(Scene scene, string line)
    {
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = w.Length > 0 ? w[0] : "";
        float amount = 0;
        // The last word is tried as an invariant-culture number whatever the command. So hold left
        // 0.5 gives 0.5 and 2,5 fails; commands that need no number ignore hasAmount.
        bool hasAmount = w.Length > 0 && float.TryParse(w[w.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out amount);
        if (command == "wait" && w.Length == 2 && hasAmount)
        {
            Engine.Run(amount);
        }
        else if ((command == "tap" && w.Length == 2 || command == "hold" && w.Length == 3 && hasAmount) && (w[1] == "left" || w[1] == "right"))
        {
            Input.Press(new Vector3(Screen.width * (w[1] == "left" ? 0.25f : 0.75f), Screen.height * 0.5f, 0));
            // A tap holds for one frame time. The release then gets its own Step so the game sees
            // the lifted touch.
            Engine.Run(command == "hold" ? amount : Engine.FrameTime);
            Input.Release();
            Engine.Step();
        }
        else if (command == "press" && w.Length == 2 && scene.buttons.TryGetValue(w[1], out Button button))
        {
            // A button on a panel that has slid away cannot be touched; the revive button sits on
            // the offer that the game-over animator shows.
            Vector3 at = button.transform.position;
            // A button counts as on screen only within half the screen size of the origin on both
            // axes.
            if (Math.Abs(at.x) > Screen.width / 2 || Math.Abs(at.y) > Screen.height / 2 || w[1] == "revive" && !scene.manager.endGamePanels.GetBool("Revive"))
            {
                return w[1] + " is not on screen\n" + Status(scene);
            }
            // Down and up land in separate frames with Click between them, so scripts that react
            // to the press get a frame before the release.
            button.PointerDown();
            Engine.Step();
            button.Click();
            button.PointerUp();
            Engine.Step();
        }
        else if (command == "drag" && w.Length == 3 && hasAmount && (w[1] == "shop" || w[1] == "level"))
        {
            if (w[1] == "shop")
            {
                Drag(scene.shopContent, scene.shop.StartDragy, scene.shop.EndDragy, amount);
            }
            else
            {
                Drag(scene.levelContent, scene.level.StartDragy, scene.level.EndDragy, amount);
            }
        }
        else if (command == "click" && w.Length == 2 && scene.objects.TryGetValue(w[1], out GameObject target))
        {
            Engine.Click(target);
            Engine.Step();
        }
        else if (command != "status")
        {
            return Usage + "; buttons: " + string.Join(", ", scene.buttons.Keys);
        }
        return Status(scene);
    }

    static void Drag(RectTransform content, Action startDrag, Action endDrag, float dx)
    {
        startDrag();
        // Only x moves, by dx, between the start and end callbacks. A Step after each puts the
        // drag and its end in separate frames.
        content.anchoredPosition = new Vector2(content.anchoredPosition.x + dx, content.anchoredPosition.y);
        Engine.Step();
        endDrag();
        Engine.Step();
    }

    /// <summary>
    /// What the screen shows: time, score, top and coin texts, the bird, the tiles, the bird equipped
    /// and the panels in view; in the shop also the centred bird's name, price and unlock counts.
    /// </summary>
    public static string Status(Scene scene)
    {
        Manager m = scene.manager;
        FinalPla bird = scene.player;
        var tiles = new char[scene.tiles.Length];
        for (int i = 0; i < tiles.Length; i++)
        {
            // One character per tile in TileNames order: # while its collider is enabled, . once
            // disabled. For example, ##..#### means Left1 and MiddleLeft are disabled.
            tiles[i] = scene.tiles[i].GetComponent<BoxCollider>().enabled ? '#' : '.';
        }
        Mesh mesh = bird.meshFilter.mesh;
        string status = string.Format(CultureInfo.InvariantCulture,
            "t={0:F2} score={1} top=\"{2}\" coins={3} alive={4} onboard={5} pos={6} tiles={7} bird={8} view={9}",
            Time.time, m.score.text, m.highScore.text, m.coinScore.text, bird.dead ? "no" : "yes",
            (bool)OffBoard.GetValue(bird) ? "no" : "yes", bird.transform.position, new string(tiles),
            mesh == null ? "none" : mesh.name.Replace("(Clone)", ""), string.Join(",", InView(scene)));
        if (InView(m.shopPanel))
        {
            ScrollRectSnap s = scene.shop;
            status += string.Format(" shop=[{0} {1} {2} {3}]", s.descrip.text, s.valueText.text, s.requireCommon.text, s.requireRare.text);
        }
        return status;
    }

    static List<string> InView(Scene scene)
    {
        Manager m = scene.manager;
        var view = new List<string>();
        // The menu counts only while its panel is centred and the start screen is more than half
        // opaque.
        AddIf(view, "menu", InView(m.StartScreenPanel) && scene.startScreen.alpha > 0.5f);
        AddIf(view, "shop", InView(m.shopPanel));
        AddIf(view, "common", InView(m.commonPanel));
        AddIf(view, "game-over", m.endGameScore.GetBool("End"));
        AddIf(view, "revive", m.endGamePanels.GetBool("Revive"));
        AddIf(view, "gift", m.giftAni.GetBool("Gift"));
        // The restart button is built at y -360, so it shows here once it has risen more than 67.5
        // units.
        AddIf(view, "restart", m.restartButt.transform.localPosition.y > -292.5f);
        AddIf(view, "countdown-" + scene.countdown.countText.text, scene.countdown.countText.enabled && scene.countdown.countText.text != "");
        AddIf(view, "prize", InView(scene.videoForPrize.PrizePanel));
        AddIf(view, "wheel", InView(scene.wheel.PrizePanel));
        AddIf(view, "wheel-collect", InView(scene.wheel.collectRect));
        AddIf(view, "play", view.Count == 0);
        return view;
    }

    static bool InView(RectTransform panel)
    {
        // A panel counts as in view when its world x is within one unit of zero. Panels built at
        // -1700 or -1000 count only after moving there.
        return Math.Abs(panel.position.x) < 1;
    }

    static void AddIf(List<string> list, string item, bool condition)
    {
        if (condition)
        {
            list.Add(item);
        }
    }
}
