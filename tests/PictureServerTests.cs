/*
 * Runs the picture server in a temporary folder and calls it over a streamed basic HTTP binding.
 * It checks that a file in the server's folder comes back byte for byte, and that a name leading
 * out of the folder or to no file brings no stream. Each test gets a fresh folder, which is
 * deleted afterwards whether the test passes or fails.
 */
using System;
using System.IO;
using System.ServiceModel;
using Xunit;

namespace Tests
{
    public class PictureServerTests
    {
        [ServiceContract]
        public interface IPictureServer
        {
            [OperationContract]
            Stream GetPicture(string pictureName);
        }

        /// <summary>Runs 002_Server in a fresh folder "pics" (inside a temp folder) and hands a client to the test.</summary>
        static void Serve(Action<IPictureServer, string> test)
        {
            // The server works in pics, while dir also holds files outside it, which the second
            // test uses to try a name that climbs out of pics.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), pics = Path.Combine(dir, "pics");
            Directory.CreateDirectory(pics);
            try
            {
                using (var p = new RunningProgram("002_Server/bin/002_Server.exe", pics, terminal: true))
                {
                    p.WaitFor("The service is available at http://localhost:10010/PictureServer.");
                    var factory = new ChannelFactory<IPictureServer>(
                        new BasicHttpBinding { TransferMode = TransferMode.Streamed }, "http://localhost:10010/PictureServer");
                    test(factory.CreateChannel(), dir);
                    factory.Abort();
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ServesAFileOfItsFolder()
        {
            Serve((server, dir) =>
            {
                byte[] bytes = { 0xFF, 0xD8, 0, 1, 2, 3 };
                File.WriteAllBytes(Path.Combine(dir, "pics", "a.jpg"), bytes);
                var copy = new MemoryStream();
                // The reply is copied into memory before comparing, since a streamed reply can be
                // read only once.
                using (Stream s = server.GetPicture("a.jpg")) s.CopyTo(copy);
                Assert.Equal(bytes, copy.ToArray());
            });
        }

        [Fact]
        public void SendsNoStreamForANameOutsideItsFolderOrMissing()
        {
            Serve((server, dir) =>
            {
                File.WriteAllText(Path.Combine(dir, "outside.jpg"), "outside");
                // The server returns no stream and answers with an empty body; Mono's client fails reading it.
                foreach (string name in new[] { "../outside.jpg", "missing.jpg" })
                {
                    // Assert.Fail sits inside the try, but its exception is not a
                    // NullReferenceException, so it still fails the test.
                    try { server.GetPicture(name); Assert.Fail("no error for " + name); }
                    catch (NullReferenceException) { }
                }
            });
        }
    }
}
