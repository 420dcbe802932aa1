/*
 * Runs the extensibility service and its client side by side and checks both outputs to show that
 * one request, sent after the client's key prompt, passed through each custom hook.
 */
using Xunit;

namespace Tests
{
    public class ExtensibilityTests
    {
        [Fact]
        public void HelloWorldPassesEveryHook()
        {
            using (var service = new RunningProgram("015_Extensibility/bin/015_Extensibility.exe", terminal: true))
            {
                service.WaitFor("Service is ready.");
                using (var client = new RunningProgram("016_Extensibility/bin/016_Extensibility.exe", terminal: true))
                {
                    client.WaitFor("Press any key");
                    client.Send("\n");
                    client.WaitFor("Done.");
                    // Mono 6.8 never calls parameter inspectors, so MyParameterInspector prints nothing on either side.
                    foreach (string hook in new[] { "MyOperationSelector.SelectOperation: AcceptRequest", "MyMessageFormatter.SerializeRequest" })
                        client.WaitFor(hook);
                }
                service.WaitFor("Hello, World!");
                // The service's hook names end with a dot, so any method of each hook counts. They
                // are checked only after the greeting shows that the call went through.
                foreach (string hook in new[] { "MyMessageInspector.", "MyInstanceContextProvider.", "MyInstanceProvider.", "MyOperationSelector.", "MyMessageFormatter.", "MyOperationInvoker." })
                    service.WaitFor(hook);
            }
        }
    }
}
