using System;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class TimeServicesTests
    {
        [Fact]
        public void PageBringsTheProxyAndGetTimeAnswersTheServersTime()
        {
            var info = new ProcessStartInfo("mono", "stubs/Xsp4/bin/Xsp4.exe --root 005_TimeServices --port 10020")
                { WorkingDirectory = RunningProgram.Root, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process xsp = Process.Start(info))
            using (var web = new WebClient())
            {
                try
                {
                    Assert.StartsWith("Listening on port: 10020", xsp.StandardOutput.ReadLine());
                    string page = web.DownloadString("http://localhost:10020/Default.aspx");
                    Assert.True(page.Contains("<script src=\"TimeService.svc/js\""), page);
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    string json = web.UploadString("http://localhost:10020/TimeService.svc/GetTime", "{}");
                    // {"d":"<DateTime.Now in the server's culture>"}, with "/" escaped as "\/".
                    DateTime time = DateTime.Parse(Regex.Match(json, "^{\"d\":\"(.+)\"}$").Groups[1].Value.Replace("\\/", "/"));
                    Assert.InRange(time, DateTime.Now.AddMinutes(-5), DateTime.Now);
                }
                finally { xsp.Kill(); xsp.WaitForExit(); }
            }
        }
    }
}
