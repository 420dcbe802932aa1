/*
 * Serves the web service folder with the Xsp4 program on port 10021 and posts hand-built SOAP 1.1
 * requests to its Add operation. The tests check the sums returned and the fault returned for a
 * value that is not a number.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace Tests
{
    public class BasicWebServiceTests
    {
        [Fact]
        public void AddAnswersTheSum()
        {
            using (Site())
            {
                // Each answer is checked as raw XML text, so both the element name and the sum
                // must match exactly, for example 2 and 3 giving 5.
                Assert.Contains("<AddResult>5</AddResult>", Add("2", "3"));
                Assert.Contains("<AddResult>6</AddResult>", Add("-4", "10"));
            }
        }

        [Fact]
        public void AnArgumentThatIsNoNumberGetsASoapFault()
        {
            using (Site())
            {
                string fault = null;
                // "x" cannot be read as a number. The service answers with a SOAP fault and an
                // HTTP error status, and WebClient turns that into a WebException whose Response
                // still holds the fault body. If no exception is thrown, fault stays null and the
                // assertion fails.
                try { Add("x", "3"); }
                catch (WebException e) { fault = new StreamReader(e.Response.GetResponseStream()).ReadToEnd(); }
                Assert.Contains("<soap:Fault>", fault);
            }
        }

        static string Add(string a, string b)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // SOAP 1.1 wants this header value in quotes. It names the same operation, in the
                // same tempuri namespace, as the Add element in the body.
                web.Headers["SOAPAction"] = "\"http://tempuri.org/Add\"";
                // The arguments are pasted into the XML unescaped, so each test passes only plain
                // values.
                return web.UploadString("http://localhost:10021/Workflow1.asmx",
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                    "<Add xmlns=\"http://tempuri.org/\"><a>" + a + "</a><b>" + b + "</b></Add></soap:Body></soap:Envelope>");
            }
        }

        /// <summary>The site served as README says.</summary>
        static RunningProgram Site()
        {
            var site = new RunningProgram("stubs/Xsp4/bin/Xsp4.exe", RunningProgram.Root, arguments: "--root 010_BasicWebService --port 10021");
            // Waiting for this line keeps the first request from reaching the port before the
            // server listens on it.
            site.WaitFor("Listening on port: 10021");
            return site;
        }
    }
}
