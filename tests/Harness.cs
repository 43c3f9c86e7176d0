using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The game as Player/Program.cs launches it, with the frame loop and the hand, against the
    /// server stand-in on free loopback ports. The engine is static: one harness at a time.
    /// </summary>
    sealed class Harness : IDisposable
    {
        const float FrameTime = 1f / 30f;
        public const string Page = "UIRoot/GameStartAndroidPage/";

        readonly IDisposable server;
        readonly short httpPort;
        public readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        readonly string scene;

        public Harness(string scene = "StartGame_Android")
        {
            this.scene = scene;
            System.Random random = new System.Random();
            for (int tries = 0; server == null; tries++)
            {
                // the client parses the port as Int16
                httpPort = (short)random.Next(20000, 32000);
                try { server = GameServer.Server.Start(httpPort, httpPort + 1); }
                catch (Exception) when (tries < 20) { }
            }
            Launch();
        }

        /// <summary>A fresh player on the same persistent data (a relaunch of the app).</summary>
        public void Launch()
        {
            Close();
            Program.Launch(dataPath, scene);
            RunFrames(1);
        }

        /// <summary>A line of the server's operator console (its GM tools).</summary>
        public void Operate(string line)
        {
            GameServer.Server.Operate(server, line);
        }

        public void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                EngineHost.Frame(FrameTime);
                // every Game (a forced re-login makes a new one) talks to this test's server; it connects on a tap only
                if (Game.instance)
                    Game.instance.netObject.port = httpPort;
                Thread.Sleep(4); // lets the socket and the server threads answer in step with the frames
            }
        }

        /// <summary>Runs frames until the condition holds or the game time is up; returns the condition.</summary>
        public bool RunUntil(Func<bool> condition, float seconds)
        {
            for (float t = 0; t < seconds && !condition(); t += FrameTime)
                RunFrames(1);
            return condition();
        }

        public void Tap(string path)
        {
            Assert.True(UICamera.Tap(EngineHost.Find(path)), "cannot tap " + path);
            RunFrames(1);
        }

        public void Type(string path, string text)
        {
            Assert.True(UICamera.Type(EngineHost.Find(path), text), "cannot type " + path);
        }

        public string Label(string path)
        {
            GameObject go = EngineHost.Find(path);
            return go && go.activeInHierarchy ? go.GetComponent<UILabel>().text : null;
        }

        public bool Active(string path)
        {
            GameObject go = EngineHost.Find(path);
            return go && go.activeInHierarchy;
        }

        /// <summary>The floating prompts (PromptInfoPage's HUD texts) now shown.</summary>
        public IEnumerable<string> Prompts
        {
            get { return EngineHost.Roots.SelectMany(r => r.GetComponentsInChildren<HUDText>()).SelectMany(h => h.GetComponentsInChildren<UILabel>()).Select(l => l.text); }
        }

        /// <summary>Taps to start and logs in on the login page with the account.</summary>
        public void Login(string name = "tester", string password = "tester123")
        {
            Tap(Page + "startArea");
            Tap(Page + "chooseLoginPage/registerButton");
            Type(Page + "loginPage/username", name);
            Type(Page + "loginPage/password", password);
            Tap(Page + "loginPage/login");
        }

        /// <summary>Taps to start and registers the account on the register page (confirmed with the same password unless given).</summary>
        public void Register(string name, string password, string confirm = null)
        {
            Tap(Page + "startArea");
            Tap(Page + "chooseLoginPage/registerButton");
            Tap(Page + "loginPage/registerPageButton");
            Type(Page + "registerPage/registerUsername", name);
            Type(Page + "registerPage/registerPassword", password);
            Type(Page + "registerPage/registerConfirmPassword", confirm ?? password);
            Tap(Page + "registerPage/register");
        }

        public bool AtStart() { return RunUntil(() => Active(Page + "startArea"), 30); }

        public bool AtHub() { return RunUntil(() => !string.IsNullOrEmpty(Label("HomePage/nickname")), 60); }

        public bool AtGuide() { return RunUntil(() => Active("Guide/tip"), 60); }

        // The app ends: a new process would also start with UIManager's static page list empty.
        static void Close()
        {
            if (Game.instance)
                View.UIManager.ImmediatelyCloseAll();
            EngineHost.Reset();
        }

        public void Dispose()
        {
            Close();
            server.Dispose();
            try { Directory.Delete(dataPath, true); } catch (IOException) { }
        }
    }
}
