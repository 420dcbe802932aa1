/*
 * Exposes Workflow1 as an ASMX web service whose Add method passes its arguments to the workflow
 * through ICalculator and returns the integer the workflow replies with.
 */
namespace BasicWebService
{
    using System;
    using System.Workflow.Activities;
    using System.Web.Services;
    using BasicWebService;

    [System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public class Workflow1_WebService : WorkflowWebService
    {
        public Workflow1_WebService()            : base(typeof(BasicWebService.Workflow1))
        {
        }

        [WebMethod(Description="Add", EnableSession=false)]
        public virtual System.Int32 Add(System.Int32 a, System.Int32 b)
        {
            // The first element of the returned array holds the result, which the workflow's
            // output activity binds to C.
            return (System.Int32)this.Invoke(typeof(BasicWebService.ICalculator), "Add", true, new object[] { a, b })[0];
        }
    }


    // Calculator Workflow interface functions are exposed as Web Methods
    public interface ICalculator
    {
        System.Int32 Add(System.Int32 a, System.Int32 b);
    }
}
