using System;
using System.IO;
using com.calnodex.AdvRtMonitor;

// The tests share the program's one configuration and main window, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AdvRtMonitor.Tests
{
    /// <summary>
    /// Points Program.AppPath, where the program keeps its settings, at a fresh folder.
    /// </summary>
    static class TestPaths
    {
        static TestPaths()
        {
            Root = Path.Combine(Path.GetTempPath(), "arm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Program.AppPath = Root;
        }

        public static string Root { get; private set; }

        public static string File(string name)
        {
            return Path.Combine(Root, name);
        }
    }
}
