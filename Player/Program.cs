// The host program: what the Unity player does for this game and no more. It registers the scene table, sets the
// persistent data folder and the platform, loads the start scene and runs the frame loop. Standard input is the
// player's hand: "tap <path>", "type <path> <text>", "drag <path> <path>", "hold <path> <seconds>", "wait <seconds>",
// "screen", "quit".
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    const float FrameTime = 1f / 30f;
    static readonly string[] Scenes = { "StartGame_Android", "Loading", "Main", "Battle", "Guide", "TestPVEBattle",
        "OutConfig", "TestLobby", "TestFindPath", "TestAnimation" }; // the last four: the makers' developer scenes

    // What the player does at launch: data folder, platform, scene table, the start scene (loaded at the next frame).
    public static void Launch(string persistentDataPath, string startScene = "StartGame_Android")
    {
        EngineHost.persistentDataPath = persistentDataPath;
        Directory.CreateDirectory(persistentDataPath);
        EngineHost.platform = RuntimePlatform.Android;
        _ = typeof(Game).Assembly; // loads the game scripts before the first scene
        foreach (string scene in Scenes)
            EngineHost.RegisterScene(scene, "Scene/" + scene);
        EngineHost.RegisterScene(Scenes[0], "Scene/Game", "Scene/" + Scenes[0]); // the Game object lives on from here
        EngineHost.RegisterScene("TestPVEBattle", "Scene/Battle"); // the replay plays in the Battle scene's view
        if (startScene == "TestLobby" || startScene == "TestAnimation") // they need the signed-in game: they open in Main's place
        {
            EngineHost.RegisterScene("Main", "Scene/" + startScene);
            startScene = Scenes[0];
        }
        SceneManager.LoadScene(startScene);
    }

    static void Main(string[] args)
    {
        Launch(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "PersistentData"), args.Length > 1 ? args[1] : Scenes[0]);

        var hand = new BlockingCollection<string>();
        new Thread(() => { string line; while ((line = Console.ReadLine()) != null) hand.Add(line); }) { IsBackground = true }.Start();
        float waitUntil = 0, releaseAt = float.MaxValue;
        while (true)
        {
            EngineHost.Frame(FrameTime);
            Thread.Sleep((int)(FrameTime * 1000));
            if (Time.time >= releaseAt)
            {
                UICamera.Release();
                releaseAt = float.MaxValue;
            }
            if (Time.time < waitUntil || !hand.TryTake(out string command))
                continue;
            string[] parts = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                continue;
            switch (parts[0])
            {
                case "tap":
                    Console.WriteLine(parts.Length > 1 && UICamera.Tap(EngineHost.Find(parts[1])) ? "tapped " + parts[1] : "cannot tap " + command);
                    break;
                case "type":
                    Console.WriteLine(parts.Length > 2 && UICamera.Type(EngineHost.Find(parts[1]), parts[2]) ? "typed " + parts[1] : "cannot type " + command);
                    break;
                case "drag":
                    Console.WriteLine(parts.Length > 2 && UICamera.Drag(EngineHost.Find(parts[1]), EngineHost.Find(parts[2])) ? "dragged " + parts[1] : "cannot drag " + command);
                    break;
                case "hold": // the finger stays down for the seconds while the hand goes on (wait, screen)
                    bool held = parts.Length > 2 && UICamera.Press(EngineHost.Find(parts[1]));
                    if (held) releaseAt = Time.time + float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture);
                    Console.WriteLine(held ? "holding " + parts[1] : "cannot hold " + command);
                    break;
                case "wait":
                    waitUntil = Time.time + float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "screen":
                    Screen();
                    break;
                case "quit":
                    EngineHost.Reset(); // as Unity does on quit: every object is destroyed (OnDestroy runs)
                    return;
                default:
                    Console.WriteLine("unknown command: " + command);
                    break;
            }
        }
    }

    // The path and text of every active label and floating HUD number, the sprite name of every active sprite (NGUI's
    // or a renderer's), and each sound playing.
    static void Screen()
    {
        foreach (GameObject root in EngineHost.Roots)
        {
            foreach (UILabel label in root.GetComponentsInChildren<UILabel>())
                Console.WriteLine("label  " + EngineHost.PathOf(label.transform) + " = " + label.text);
            foreach (UISprite sprite in root.GetComponentsInChildren<UISprite>())
                Console.WriteLine("sprite " + EngineHost.PathOf(sprite.transform) + " = " + sprite.spriteName);
            foreach (View.MeshTextComponent text in root.GetComponentsInChildren<View.MeshTextComponent>())
                Console.WriteLine("hud    " + EngineHost.PathOf(text.transform) + " = " + text.Text);
            foreach (SpriteRenderer renderer in root.GetComponentsInChildren<SpriteRenderer>())
                if (renderer.sprite != null) Console.WriteLine("sprite " + EngineHost.PathOf(renderer.transform) + " = " + renderer.sprite.name);
            foreach (string sound in EngineHost.Sounds(root))
                Console.WriteLine("sound  " + sound);
        }
        Console.WriteLine("end of screen");
    }
}
