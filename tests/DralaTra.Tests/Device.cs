using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DralaTra.Tests
{
    /// <summary>
    /// Runs the device stand-in, stubs/device.py, on its own port and keeps what it prints.
    /// </summary>
    sealed class Device : IDisposable
    {
        public const string Port = "/dev/ttyUSB42";

        readonly Process process;
        readonly List<string> output = new List<string>();

        public Device(string arguments)
        {
            // The script is found five folders above the test output folder.
            string script = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "..", "..", "..", "stubs", "device.py"));
            process = new Process
            {
                StartInfo = new ProcessStartInfo("python3", "\"" + script + "\" " + Port + " " + arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                }
            };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            if (!Ui.WaitFor(() => Lines().Contains("listening on " + Port), 10))
                throw new InvalidOperationException("the device stand-in did not start");
        }

        public List<string> Lines()
        {
            // Output lines arrive on another thread, so callers get a copy taken under the lock.
            lock (output) return output.ToList();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            // The port path is removed only after the process has exited.
            File.Delete(Port);
        }
    }
}
