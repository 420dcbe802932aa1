using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One of the repository's programs started as a user starts it (mono path/to/Program.exe),
    /// with its standard output collected line by line. A program that waits in Console.ReadKey
    /// runs under a pseudo-terminal through script(1), as README says.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        public static readonly string Root = FindRoot();
        readonly Process process;
        readonly List<string> lines = new List<string>();

        public RunningProgram(string exe, string workingDirectory = null, bool terminal = false, string arguments = "")
        {
            string path = Path.Combine(Root, exe);
            var info = terminal
                ? new ProcessStartInfo("script", "-qfec \"mono '" + path + "'\" /dev/null")
                : new ProcessStartInfo("mono", "'" + path + "' " + arguments);
            info.WorkingDirectory = workingDirectory ?? Path.GetDirectoryName(path);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => Add(e.Data);
            process.ErrorDataReceived += (s, e) => Add(e.Data);
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        void Add(string line)
        {
            if (line == null) return;
            lock (lines) { lines.Add(line.Replace("\r", "")); Monitor.PulseAll(lines); }
        }

        public string[] Lines { get { lock (lines) return lines.ToArray(); } }

        public string Output { get { return string.Join("\n", Lines); } }

        /// <summary>Waits until a line holds the text and returns that line's index.</summary>
        public int WaitFor(string text, int seconds = 30, int from = 0)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            lock (lines)
            {
                while (true)
                {
                    for (int i = from; i < lines.Count; i++)
                        if (lines[i].Contains(text)) return i;
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || process.HasExited && !Monitor.Wait(lines, 500))
                        throw new Xunit.Sdk.XunitException("'" + text + "' not printed; output:\n" + string.Join("\n", lines));
                    Monitor.Wait(lines, left);
                }
            }
        }

        /// <summary>Waits until a line holds the text and returns that line.</summary>
        public string Line(string text, int seconds = 30, int from = 0)
        {
            int index = WaitFor(text, seconds, from);
            lock (lines) return lines[index];
        }

        public void Send(string text)
        {
            process.StandardInput.Write(text);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            // script(1) runs mono as its child: end that one too.
            Process.Start("pkill", "-KILL -P " + process.Id).WaitForExit();
            try { process.Kill(); } catch (InvalidOperationException) { }
            process.WaitForExit(5000);
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Directory.Build.props"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
