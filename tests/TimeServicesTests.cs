/*
 * Serves 005_TimeServices through the web server stub on port 10020 and checks that the page links
 * the service's script proxy. It then posts an empty JSON body to GetTime and checks that the
 * answer falls within the last five minutes of the test's own clock.
 */
using System;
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
            using (var site = new RunningProgram("stubs/Xsp4/bin/Xsp4.exe", RunningProgram.Root, arguments: "--root 005_TimeServices --port 10020"))
            using (var web = new WebClient())
            {
                site.WaitFor("Listening on port: 10020");
                string page = web.DownloadString("http://localhost:10020/Default.aspx");
                Assert.Contains("<script src=\"TimeService.svc/js\"", page);
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                string json = web.UploadString("http://localhost:10020/TimeService.svc/GetTime", "{}");
                // {"d":"<DateTime.Now in the server's culture>"}, with "/" escaped as "\/".
                DateTime time = DateTime.Parse(Regex.Match(json, "^{\"d\":\"(.+)\"}$").Groups[1].Value.Replace("\\/", "/"));
                // DateTime.Now works as the upper bound because the server runs on the same
                // machine and reads the same clock.
                Assert.InRange(time, DateTime.Now.AddMinutes(-5), DateTime.Now);
            }
        }
    }
}
