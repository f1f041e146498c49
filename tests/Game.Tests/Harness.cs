// Test harness: a fresh world per test. Own PLAYERPREFS file, the server stand-in in-process on
// free ports (the GAME_*_PORT settings point at it), the engine stand-in reset, the example's scene
// builders registered; frames stepped through EngineHost.Frame; taps through the example's Host.
extern alias server;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServerHost = server::GameServer.GameServerHost;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class Harness : IDisposable
{
    public const float Dt = 0.02f;

    public readonly GameServerHost Server;
    public readonly string PrefsFile;
    public readonly int RankPort, LoginPort, GamePort;
    readonly StringWriter log = new StringWriter();
    readonly TextWriter output;

    /// <summary>Starts the server stand-in (match and price round lengths in seconds) and resets the engine.</summary>
    public Harness(int matchSeconds = 600, int priceSeconds = 40, string lang = "en")
    {
        PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
        Environment.SetEnvironmentVariable("PLAYERPREFS", PrefsFile);
        Environment.SetEnvironmentVariable("LANG", lang);
        Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");

        int port = FreePorts(6);
        RankPort = port;
        LoginPort = port + 1;
        GamePort = port + 2;
        Environment.SetEnvironmentVariable("GAME_RANK_PORT", RankPort.ToString());
        Environment.SetEnvironmentVariable("GAME_LOGIN_PORT", LoginPort.ToString());
        Environment.SetEnvironmentVariable("GAME_PORT", GamePort.ToString());

        Server = new GameServerHost(RankPort, LoginPort, GamePort, matchSeconds, priceSeconds, 4);
        output = TextWriter.Synchronized(log);
        Server.Output = output;
        Server.Start();

        EngineHost.Reset();
        Scenes.Register();
    }

    /// <summary>The first of count consecutive ports that are free now.</summary>
    static int FreePorts(int count)
    {
        System.Random random = new System.Random();
        for (int attempt = 0; attempt < 200; ++attempt)
        {
            int first = random.Next(20000, 60000);
            TcpListener[] held = new TcpListener[count];
            bool ok = true;
            for (int i = 0; i < count && ok; ++i)
            {
                try
                {
                    held[i] = new TcpListener(IPAddress.Loopback, first + i);
                    held[i].Start();
                }
                catch (SocketException)
                {
                    ok = false;
                }
            }
            foreach (TcpListener l in held)
            {
                if (l != null)
                {
                    l.Stop();
                }
            }
            if (ok)
            {
                return first;
            }
        }
        throw new InvalidOperationException("no free ports");
    }

    /// <summary>Loads a build index as Unity would and runs the frame that builds it.</summary>
    public void Load(int buildIndex)
    {
        SceneManager.LoadScene(buildIndex);
        Frame();
    }

    /// <summary>Saved values before the game starts (as a device that has played before).</summary>
    public void Pref(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    public void Frame()
    {
        EngineHost.Frame(Dt);
        Thread.Sleep(2);
    }

    /// <summary>Runs frames for the given game seconds.</summary>
    public void Step(float seconds)
    {
        int frames = Math.Max(1, (int)Math.Round(seconds / Dt));
        for (int i = 0; i < frames; ++i)
        {
            Frame();
        }
    }

    /// <summary>One long frame: time passes without stepping through it (timers of a minute or more).</summary>
    public void Pass(float seconds)
    {
        EngineHost.Frame(seconds);
        Frame();
    }

    /// <summary>Runs frames until the condition holds; false after timeoutSeconds of real time.</summary>
    public bool Until(Func<bool> condition, float timeoutSeconds = 10f)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
        while (!condition())
        {
            if (DateTime.UtcNow > end)
            {
                return false;
            }
            Frame();
        }
        return true;
    }

    /// <summary>What the server stand-in has logged: one line per request.</summary>
    public string ServerLog
    {
        get
        {
            lock (output)
            {
                return log.ToString();
            }
        }
    }

    /// <summary>How many requests of this kind the server has had.</summary>
    public int Requests(string protocol)
    {
        return ServerLog.Split('\n').Count(l => l.Contains("] " + protocol));
    }

    /// <summary>Scene 1 at tutorial stage st with the rank server's user info in (the loading image gone).</summary>
    public void Lobby(int st = 3)
    {
        PlayerPrefs.SetInt("ST", st);
        Load(1);
        if (!Until(() => HoldingCard.current != null && HoldingCard.current.CheckCard(0) && GameObject.Find("RankLoading") == null))
        {
            throw new TimeoutException("the lobby did not get the rank server's user info\n" + Show());
        }
    }

    /// <summary>A player the rank server gets to know from the saved SN, ID and Rating (END_GAME).</summary>
    public void Player(int sn, string id, int rating)
    {
        PlayerPrefs.SetInt("SN", sn);
        PlayerPrefs.SetString("ID", id);
        PlayerPrefs.SetInt("Rating", rating);
    }

    public void Click(string name)
    {
        Host.Click(name);
        Frame();
    }

    public void Type(string name, string text)
    {
        Host.Type(name, text);
        Frame();
    }

    public void Key(string key)
    {
        Host.Key(key);
        Frame();
    }

    public string Show()
    {
        return Host.Show();
    }

    /// <summary>The text of the active object with this name (NAME#k as in Host).</summary>
    public string Text(string name)
    {
        return Host.Text(name);
    }

    public bool Active(string name)
    {
        return Host.Find(name) != null;
    }

    public void Dispose()
    {
        EngineHost.Reset();
        Server.Dispose();
        try
        {
            File.Delete(PrefsFile);
        }
        catch (IOException)
        {
        }
    }
}
