/*
 * Starts the order-processing stub, then the submitter, and presses Enter. It checks that the
 * token, the shipping cost and completion appear in that order in the submitter's output, each
 * search starting from the previous match. The stub must log the order and the cost it sent.
 */
using Xunit;

namespace Tests
{
    public class OrderSubmitterTests
    {
        [Fact]
        public void OrderSystemSendsTheShippingCostBack()
        {
            using (var orders = new RunningProgram("stubs/OrderProcessing/bin/OrderProcessing.exe"))
            {
                orders.WaitFor("OrderSystem is open");
                using (var submitter = new RunningProgram("013_OrderSubmitter/bin/013_OrderSubmitter.exe"))
                {
                    submitter.WaitFor("Press <ENTER>");
                    submitter.Send("\n");
                    int token = submitter.WaitFor("Received token to send along");
                    int cost = submitter.WaitFor("Received the shipping cost of 5", from: token);
                    submitter.WaitFor("Workflow Completed", from: cost);
                }
                orders.WaitFor("Order for Alex completed with 1 item(s)");
                orders.WaitFor("Sent the shipping cost of 5");
            }
        }
    }
}
