using System;
using System.Diagnostics;
using System.IO;
using System.Text;

// The players run in real time: one test at a time, so none is slowed past its battle's timing by another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FishRun.Tests
{
    /// <summary>
    /// Runs the game the way its users start it (stubs/Player): typed commands in, printed text back.
    /// </summary>
    public sealed class PlayerRun : IDisposable
    {
        public static readonly string Root = FindRoot();
        private readonly Process _process;
        public readonly StringBuilder Log = new StringBuilder();
        public readonly string Device;

        public PlayerRun(string device, params string[] args)
        {
            Device = device;
            var info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                UseShellExecute = false, WorkingDirectory = Root, StandardOutputEncoding = Encoding.UTF8
            };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
            info.ArgumentList.Add("--device");
            info.ArgumentList.Add(device);
            foreach (var arg in args) info.ArgumentList.Add(arg);
            _process = Process.Start(info);
            _process.ErrorDataReceived += (s, e) => { lock (Log) Log.AppendLine(e.Data); };
            _process.BeginErrorReadLine();
            ReadToPrompt();
        }

        /// <summary>A fresh device id, so that no saved token or setting carries over.</summary>
        public static string NewDevice() { return "test-" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        public string Do(string command)
        {
            _process.StandardInput.WriteLine(command);
            return ReadToPrompt();
        }

        /// <summary>Runs frames until the screen shows the text, or the time is up.</summary>
        public string WaitFor(string text, float seconds = 10)
        {
            string screen = "";
            for (float t = 0; t < seconds && !(screen = Do("screen")).Contains(text); t += 0.5f)
                Do("wait 0.5");
            return screen;
        }

        private string ReadToPrompt()
        {
            var text = new StringBuilder();
            int c;
            while ((c = _process.StandardOutput.Read()) >= 0)
            {
                text.Append((char)c);
                int n = text.Length;
                if (n >= 2 && text[n - 2] == '>' && text[n - 1] == ' ' && (n == 2 || text[n - 3] == '\n'))
                {
                    text.Length -= 2;
                    break;
                }
            }
            return text.ToString();
        }

        public void Dispose()
        {
            try
            {
                _process.StandardInput.WriteLine("quit");
                if (!_process.WaitForExit(5000)) _process.Kill();
            }
            catch (InvalidOperationException) { }
            var data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", Device);
            if (Directory.Exists(data)) Directory.Delete(data, true);
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "Assets"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
