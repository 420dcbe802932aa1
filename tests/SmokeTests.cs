using Xunit;
namespace Tests { public class SmokeTests { [Fact] public void Root() { Assert.True(System.IO.Directory.Exists(RunningProgram.Root)); } } }
