// Host example: does Unity's part. Registers the builders of build indices 0, 1 and 2, loads index 0
// and runs the player loop at real speed (50 frames a second) while reading typed lines from stdin:
// click NAME, type NAME TEXT, key escape, wait SECONDS, show, quit. Ends at quit, at the end of the
// input, or when the game calls Application.Quit.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    const float FrameTime = 0.02f;

    public static int Main(string[] args)
    {
        Scenes.Register();
        SceneManager.LoadScene(0);

        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Add(line);
            }
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        Stopwatch clock = Stopwatch.StartNew();
        long frames = 0;
        float waiting = 0f;
        while (!EngineHost.QuitRequested)
        {
            string line;
            if (waiting <= 0f && lines.TryTake(out line))
            {
                try
                {
                    waiting = Host.Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    waiting = 0f;
                }
                if (waiting < 0f)
                {
                    break;
                }
            }
            else if (waiting <= 0f && lines.IsCompleted)
            {
                break;
            }

            EngineHost.Frame(FrameTime);
            waiting -= FrameTime;
            ++frames;
            long ahead = (long)(frames * FrameTime * 1000) - clock.ElapsedMilliseconds;
            if (ahead > 0)
            {
                Thread.Sleep((int)ahead);
            }
        }
        // Quitting ends the scene as Unity does: its objects get OnDisable (SoundManager saves then).
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            UnityEngine.Object.Destroy(root);
        }
        EngineHost.Frame(0f);
        return 0;
    }
}
