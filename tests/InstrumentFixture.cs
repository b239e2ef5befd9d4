using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace LasMk2Explorer.Tests
{
    /// <summary>
    /// Starts two socat pty pairs on temporary links under /dev/shm and the instrument stand-in
    /// (stubs/instrument.py) on the far end of pair 0; pair 1 has nobody on its far end. Port(i) is
    /// the program's end of pair i. Everything is ended and removed on Dispose.
    /// </summary>
    public sealed class InstrumentFixture : IDisposable
    {
        public readonly string Dir = "/dev/shm/lasmk2-test-" + Process.GetCurrentProcess().Id;
        readonly List<Process> procs = new List<Process>();

        public InstrumentFixture()
        {
            Directory.CreateDirectory(Dir);
            for (int i = 0; i < 2; i++)
                Start("socat", "pty,link=" + Port(i) + ",raw,echo=0 pty,link=" + Dir + "/far" + i + ",raw,echo=0");
            for (int t = 0; t < 50 && !(File.Exists(Dir + "/far0") && File.Exists(Port(1))); t++)
                Thread.Sleep(100);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "instrument.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            Start("/usr/bin/python3", Path.Combine(root, "stubs", "instrument.py") + " " + Dir + "/far0");
            Thread.Sleep(300);
        }

        public string Port(int i) { return Dir + "/dev" + i; }

        void Start(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false };
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            procs.Add(Process.Start(psi));
        }

        public void Dispose()
        {
            foreach (Process p in procs)
                try { p.Kill(); p.WaitForExit(2000); } catch (Exception) { }
            Directory.Delete(Dir, true);
        }
    }
}
