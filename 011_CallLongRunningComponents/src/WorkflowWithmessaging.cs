/*
 * Calls a long-running service from three parallel branches and waits in each branch for a
 * callback carrying that branch's result. InitializeComponent runs codeActivity4 to start the
 * clock, then parallelActivity1 with three sequences, then codeActivity5. Each sequence sends
 * TakeAWhileAndTellMeLater with a branch number (1, 2 or 3) and a context dictionary filled by its
 * BeforeSend handler from the matching receive. It then receives TakeAWhileAndTellMeLaterDone,
 * binds the returned string into s1, s2 or s3, and runs a code activity that prints it.
 */
namespace CallLongRunningComponents
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Design;
 
    public sealed partial class WorkflowWithmessaging : SequentialWorkflowActivity
    { public static DependencyProperty s1Property = DependencyProperty.Register("s1", 
typeof(System.String), typeof(CallLongRunningComponents.WorkflowWithmessaging));

        /// <summary>
        /// InitializeComponent names s1 to s3, b1Context, b2Context and b3context by string in its
        /// ActivityBind calls, so renaming a property here needs the same change there.
        /// </summary>
        public WorkflowWithmessaging()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// s1 is a dependency property so receiveActivity1's ActivityBind can write the callback's
        /// "s" parameter into it, and codeActivity1 then prints it.
        /// </summary>
        [CategoryAttribute("Parameters")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
public string s1
        {
           
get {
return ((System.String)(base.GetValue(CallLongRunningComponents.WorkflowWithmessaging.s1Property)));
}set {
base.SetValue(CallLongRunningComponents.WorkflowWithmessaging.s1Property, value);
}}
  
        /// <summary>
        /// Backing store for s2, set by receiveActivity2 and printed by codeActivity2.
        /// </summary>
        public static DependencyProperty s2Property = DependencyProperty.Register("s2", 
typeof(System.String), typeof(CallLongRunningComponents.WorkflowWithmessaging));
        
        [Browsable(true)][CategoryAttribute("Parameters")][DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
public string s2
        {
        get {
return ((System.String)(base.GetValue(CallLongRunningComponents.WorkflowWithmessaging.s2Property)));
}
set {
base.SetValue(CallLongRunningComponents.WorkflowWithmessaging.s2Property, value);
}
}

  
        /// <summary>
        /// Backing store for s3, set by receiveActivity3 and printed by codeActivity3.
        /// </summary>
        public static DependencyProperty s3Property = DependencyProperty.Register("s3", 
typeof(System.String), typeof(CallLongRunningComponents.WorkflowWithmessaging));
        
        [CategoryAttribute("Parameters")][Browsable(true)][DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
public string s3
        {
           
get {
return ((System.String)(base.GetValue(CallLongRunningComponents.WorkflowWithmessaging.s3Property)));
}set {
base.SetValue(CallLongRunningComponents.WorkflowWithmessaging.s3Property, value);
}
}


        /// <summary>
        /// BeforeSend handler of sendActivity1. It runs inside sequenceActivity1, which owns the
        /// context token of receiveActivity1, so the context sent is that of this branch's receive.
        /// </summary>
        private void InitializeContext1(object sender, SendActivityEventArgs e)
        {
            b1Context = receiveActivity1.Context;
        }

        /// <summary>
        /// BeforeSend handler of sendActivity2: it copies receiveActivity2's context into
        /// b2Context, which that send binds to its contextToken parameter, so the reply reaches
        /// branch two's receive.
        /// </summary>
        private void InitializeContext2(object sender, SendActivityEventArgs e)
        {
            b2Context = receiveActivity2.Context;
        }

        /// <summary>
        /// Same for branch three, and the property is spelled b3context with a lower-case c to
        /// match its binding string.
        /// </summary>
        private void InitializeContext3(object sender, SendActivityEventArgs e)
        {
            b3context = receiveActivity3.Context;
        }

        /// <summary>
        /// Context dictionary for branch one, filled by InitializeContext1 and bound to
        /// sendActivity1's contextToken parameter.
        /// </summary>
        public static DependencyProperty b1ContextProperty = DependencyProperty.Register("b1Context",
            typeof(System.Collections.Generic.IDictionary<String, String>), typeof(CallLongRunningComponents.WorkflowWithmessaging));

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [CategoryAttribute("Parameters")]
        public System.Collections.Generic.IDictionary<String, String> b1Context
        {
            get
            {
                return ((System.Collections.Generic.IDictionary<String, String>)(base.GetValue(CallLongRunningComponents.WorkflowWithmessaging.b1ContextProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.WorkflowWithmessaging.b1ContextProperty, value);
            }
        }

        /// <summary>
        /// Context for branch two, filled by InitializeContext2 and sent by sendActivity2.
        /// </summary>
        public static DependencyProperty b2ContextProperty = DependencyProperty.Register("b2Context",
            typeof(System.Collections.Generic.IDictionary<String, String>), typeof(CallLongRunningComponents.WorkflowWithmessaging));

        [CategoryAttribute("Parameters")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public System.Collections.Generic.IDictionary<String, String> b2Context
        {
            get
            {
                return ((System.Collections.Generic.IDictionary<String, String>)(base.GetValue(CallLongRunningComponents.WorkflowWithmessaging.b2ContextProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.WorkflowWithmessaging.b2ContextProperty, value);
            }
        }

        /// <summary>
        /// Context for branch three, filled by InitializeContext3 and sent by sendActivity3.
        /// </summary>
        public static DependencyProperty b3contextProperty = DependencyProperty.Register("b3context",
            typeof(System.Collections.Generic.IDictionary<String, String>), typeof(CallLongRunningComponents.WorkflowWithmessaging));

        [CategoryAttribute("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public System.Collections.Generic.IDictionary<String, String> b3context
        {
            get
            {
                return ((System.Collections.Generic.IDictionary<String, String>)(base.GetValue(CallLongRunningComponents.WorkflowWithmessaging.b3contextProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.WorkflowWithmessaging.b3contextProperty, value);
            }
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            // s1 holds whatever the branch-one callback delivered in its "s" parameter, because
            // this code activity is a child of receiveActivity1.
            Console.WriteLine("Branch 1 received {0}", s1);
        }

        private void codeActivity2_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Branch 2 Received {0}", s2);
        }

        private void codeActivity3_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Branch 3 Received {0}", s3);
        }

        private void codeActivity4_ExecuteCode(object sender, EventArgs e)
        {
            // Each receive has a separate ContextToken owned by its sequence, so its context is read
            // in the BeforeSend of its branch's send and the three callbacks reach three branches.
            // Timing starts before any send, so the elapsed time covers all three round trips.
            startTime = DateTime.Now;
        }
        /// <summary>
        /// codeActivity4 sets this field and codeActivity5 reads it after the parallel block.
        /// </summary>
        DateTime startTime;

        /// <summary>
        /// The int cast truncates, so a 10.7-second wait prints as 10.
        /// </summary>
        private void codeActivity5_ExecuteCode(object sender, EventArgs e)
        {
            // This runs only after all three receives have completed.
            Console.WriteLine("Received Back the messages in {0} seconds", (int)DateTime.Now.Subtract(startTime).TotalSeconds);
        }
    }

}
