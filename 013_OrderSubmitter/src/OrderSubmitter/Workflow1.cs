/*
 * Runs one order as a sequential workflow: it submits the order, adds an item and completes the
 * order, then waits for the service to call back with the shipping cost and prints it. The three
 * sends share one channel token tied to the OrderSystem endpoint, so they use the same channel.
 * Before the first send, GrabToken passes along this workflow's receive context, which lets the
 * later callback reach receiveActivity1 in this instance.
 */
namespace OrderSubmitter
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using OrderProcessing;

    public sealed class Workflow1 : SequentialWorkflowActivity
    {
        public static DependencyProperty ContextToSendProperty = DependencyProperty.Register("ContextToSend", typeof(IDictionary<string, string>), typeof(Workflow1));

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        [Browsable(true)]
        public IDictionary<string, string> ContextToSend
        {
            get { return ((IDictionary<string, string>)(base.GetValue(Workflow1.ContextToSendProperty))); }
            set { base.SetValue(Workflow1.ContextToSendProperty, value); }
        }

        /// <summary>
        /// Filled by receiveActivity1 from the shippingCost parameter of SendShippingCost and read
        /// by codeActivity1.
        /// </summary>
        public static DependencyProperty shippingCostProperty = DependencyProperty.Register("shippingCost", typeof(System.Int32), typeof(OrderSubmitter.Workflow1));


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        [Browsable(true)]
        public int shippingCost
        {
            get { return ((int)(base.GetValue(Workflow1.shippingCostProperty))); }
            set { base.SetValue(Workflow1.shippingCostProperty, value); }
        }

        private CodeActivity codeActivity1;
        private ReceiveActivity receiveActivity1;
        private SendActivity sendActivity3;
        private SendActivity sendActivity2;
        private SendActivity sendActivity1;

        public Workflow1()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind shippingCostBind = new ActivityBind();
            WorkflowParameterBinding shippingCostBinding = new WorkflowParameterBinding();
            TypedOperationInfo sendShippingCostOperation = new TypedOperationInfo();
            ChannelToken orderSystemToken = new ChannelToken();
            TypedOperationInfo completeOrderOperation = new TypedOperationInfo();
            TypedOperationInfo addItemOperation = new TypedOperationInfo();
            ActivityBind contextBind = new ActivityBind();
            WorkflowParameterBinding contextBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding customerNameBinding = new WorkflowParameterBinding();
            TypedOperationInfo submitOrderOperation = new TypedOperationInfo();
            WorkflowServiceAttributes serviceAttributes = new WorkflowServiceAttributes();
            this.codeActivity1 = new CodeActivity();
            this.receiveActivity1 = new ReceiveActivity();
            this.sendActivity3 = new SendActivity();
            this.sendActivity2 = new SendActivity();
            this.sendActivity1 = new SendActivity();
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // receiveActivity1
            // 
            this.receiveActivity1.Name = "receiveActivity1";
            shippingCostBind.Name = "Workflow1";
            shippingCostBind.Path = "shippingCost";
            shippingCostBinding.ParameterName = "shippingCost";
            shippingCostBinding.SetBinding(WorkflowParameterBinding.ValueProperty, shippingCostBind);
            this.receiveActivity1.ParameterBindings.Add(shippingCostBinding);
            sendShippingCostOperation.ContractType = typeof(IUpdateShippingCost);
            sendShippingCostOperation.Name = "SendShippingCost";
            this.receiveActivity1.ServiceOperationInfo = sendShippingCostOperation;
            // 
            // sendActivity3
            // 
            orderSystemToken.EndpointName = "OrderSystem";
            orderSystemToken.Name = "ctoken";
            this.sendActivity3.ChannelToken = orderSystemToken;
            this.sendActivity3.Name = "sendActivity3";
            completeOrderOperation.ContractType = typeof(IOrderProcessing);
            completeOrderOperation.Name = "CompleteOrder";
            this.sendActivity3.ServiceOperationInfo = completeOrderOperation;
            // 
            // sendActivity2
            // 
            this.sendActivity2.ChannelToken = orderSystemToken;
            this.sendActivity2.Name = "sendActivity2";
            addItemOperation.ContractType = typeof(IOrderProcessing);
            addItemOperation.Name = "AddItem";
            this.sendActivity2.ServiceOperationInfo = addItemOperation;
            // 
            // sendActivity1
            // 
            this.sendActivity1.ChannelToken = orderSystemToken;
            this.sendActivity1.Name = "sendActivity1";
            contextBind.Name = "Workflow1";
            contextBind.Path = "ContextToSend";
            contextBinding.ParameterName = "context";
            contextBinding.SetBinding(WorkflowParameterBinding.ValueProperty, contextBind);
            customerNameBinding.ParameterName = "customerName";
            customerNameBinding.Value = "Alex";
            this.sendActivity1.ParameterBindings.Add(contextBinding);
            this.sendActivity1.ParameterBindings.Add(customerNameBinding);
            submitOrderOperation.ContractType = typeof(IOrderProcessing);
            submitOrderOperation.Name = "SubmitOrder";
            this.sendActivity1.ServiceOperationInfo = submitOrderOperation;
            this.sendActivity1.BeforeSend += new EventHandler<SendActivityEventArgs>(this.GrabToken);
            // 
            // Workflow1
            // 
            serviceAttributes.ConfigurationName = "OrderSubmitter.Workflow1";
            serviceAttributes.Name = "Workflow1";
            this.Activities.Add(this.sendActivity1);
            this.Activities.Add(this.sendActivity2);
            this.Activities.Add(this.sendActivity3);
            this.Activities.Add(this.receiveActivity1);
            this.Activities.Add(this.codeActivity1);
            this.Name = "Workflow1";
            this.SetValue(ReceiveActivity.WorkflowServiceAttributesProperty, serviceAttributes);
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Runs just before SubmitOrder is sent. It copies receiveActivity1's context into
        /// ContextToSend, which is bound to that operation's context parameter.
        /// </summary>
        private void GrabToken(object sender, SendActivityEventArgs e)
        {
            ContextToSend = receiveActivity1.Context;
            Console.WriteLine("Received token to send along");
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Received the shipping cost of {0}", shippingCost);
        }
    }
}
