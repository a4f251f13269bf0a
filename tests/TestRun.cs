using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VarAC.Tests
{
    /// <summary>
    /// Starts the program's core in a fresh run folder of its own, as the program's start does.
    /// </summary>
    static class TestRun
    {
        public static string start(string ini_name = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "radiochat_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            VarAC.start_up(dir, ini_name);
            return VarAC.varac_run_dir;
        }

        static VarAC shared_core;

        /// <summary>
        /// One core for the tests that connect a modem: the link loop runs for the core that
        /// started it first, as the program has only one.
        /// </summary>
        public static VarAC core()
        {
            if (shared_core == null) shared_core = new VarAC();
            return shared_core;
        }
    }
}
