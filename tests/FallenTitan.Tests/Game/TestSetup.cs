using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using Xunit;

// The game runs on one engine loop with static state (as in Unity): no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FallenTitan.Tests.Game
{
    static class TestSetup
    {
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "ft-tests-" + Environment.ProcessId);

        // Before the engine reads its settings: a fresh data folder for this run.
        [ModuleInitializer]
        internal static void Init()
        {
            // A folder of an earlier run whose process had the same id would hold its saved login.
            if (Directory.Exists(DataDir))
            {
                Directory.Delete(DataDir, true);
            }
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("FT_DATA_DIR", DataDir);
        }

        // Runs frames (about 30 a second, in real time) until the condition holds or the time is up.
        public static bool RunUntil(Func<bool> condition, double seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                EngineLoop.RunFrame(1f / 30f);
                Thread.Sleep(5);
            }
            return true;
        }
    }
}
