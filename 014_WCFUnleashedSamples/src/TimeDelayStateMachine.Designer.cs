using System;
using System.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace WCFUnleashedSamples
{
    partial class TimeDelayStateMachine
    {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.setStateActivity2 = new System.Workflow.Activities.SetStateActivity();
            this.basicCustomActivity3 = new WCFUnleashedSamples.BasicCustomActivity();
            this.delayActivity2 = new System.Workflow.Activities.DelayActivity();
            this.setStateActivity1 = new System.Workflow.Activities.SetStateActivity();
            this.basicCustomActivity2 = new WCFUnleashedSamples.BasicCustomActivity();
            this.delayActivity1 = new System.Workflow.Activities.DelayActivity();
            this.setStateActivity3 = new System.Workflow.Activities.SetStateActivity();
            this.basicCustomActivity1 = new WCFUnleashedSamples.BasicCustomActivity();
            this.eventDrivenActivity2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity1 = new System.Workflow.Activities.EventDrivenActivity();
            this.stateInitializationActivity1 = new System.Workflow.Activities.StateInitializationActivity();
            this.stateActivity3 = new System.Workflow.Activities.StateActivity();
            this.stateActivity2 = new System.Workflow.Activities.StateActivity();
            this.stateActivity1 = new System.Workflow.Activities.StateActivity();
            this.TimeDelayStateMachineInitialState = new System.Workflow.Activities.StateActivity();
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "stateActivity3";
            // 
            // basicCustomActivity3
            // 
            this.basicCustomActivity3.Name = "basicCustomActivity3";
            this.basicCustomActivity3.StringToPrint = "4 second delay";
            // 
            // delayActivity2
            // 
            this.delayActivity2.Name = "delayActivity2";
            this.delayActivity2.TimeoutDuration = System.TimeSpan.Parse("00:00:04");
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "stateActivity2";
            // 
            // basicCustomActivity2
            // 
            this.basicCustomActivity2.Name = "basicCustomActivity2";
            this.basicCustomActivity2.StringToPrint = "2 second delay";
            // 
            // delayActivity1
            // 
            this.delayActivity1.Name = "delayActivity1";
            this.delayActivity1.TimeoutDuration = System.TimeSpan.Parse("00:00:02");
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "stateActivity1";
            // 
            // basicCustomActivity1
            // 
        
            this.basicCustomActivity1.Name = "basicCustomActivity1";
            this.basicCustomActivity1.StringToPrint = "Initialization Activity";
            // 
            // eventDrivenActivity2
            // 
            this.eventDrivenActivity2.Activities.Add(this.delayActivity2);
            this.eventDrivenActivity2.Activities.Add(this.basicCustomActivity3);
            this.eventDrivenActivity2.Activities.Add(this.setStateActivity2);
            this.eventDrivenActivity2.Name = "eventDrivenActivity2";
            // 
            // eventDrivenActivity1
            // 
            this.eventDrivenActivity1.Activities.Add(this.delayActivity1);
            this.eventDrivenActivity1.Activities.Add(this.basicCustomActivity2);
            this.eventDrivenActivity1.Activities.Add(this.setStateActivity1);
            this.eventDrivenActivity1.Name = "eventDrivenActivity1";
            // 
            // stateInitializationActivity1
            // 
            this.stateInitializationActivity1.Activities.Add(this.basicCustomActivity1);
            this.stateInitializationActivity1.Activities.Add(this.setStateActivity3);
            this.stateInitializationActivity1.Name = "stateInitializationActivity1";
            // 
            // stateActivity3
            // 
            this.stateActivity3.Name = "stateActivity3";
            // 
            // stateActivity2
            // 
            this.stateActivity2.Activities.Add(this.eventDrivenActivity2);
            this.stateActivity2.Name = "stateActivity2";
            // 
            // stateActivity1
            // 
            this.stateActivity1.Activities.Add(this.eventDrivenActivity1);
            this.stateActivity1.Name = "stateActivity1";
            // 
            // TimeDelayStateMachineInitialState
            // 
            this.TimeDelayStateMachineInitialState.Activities.Add(this.stateInitializationActivity1);
            this.TimeDelayStateMachineInitialState.Name = "TimeDelayStateMachineInitialState";
            // 
            // TimeDelayStateMachine
            // 
            this.Activities.Add(this.TimeDelayStateMachineInitialState);
            this.Activities.Add(this.stateActivity1);
            this.Activities.Add(this.stateActivity2);
            this.Activities.Add(this.stateActivity3);
            this.CompletedStateName = "stateActivity3";
            this.DynamicUpdateCondition = null;
            this.InitialStateName = "TimeDelayStateMachineInitialState";
            this.Name = "TimeDelayStateMachine";
            this.CanModifyActivities = false;

        }

        #endregion

        private SetStateActivity setStateActivity2;
        private BasicCustomActivity basicCustomActivity3;
        private DelayActivity delayActivity2;
        private SetStateActivity setStateActivity1;
        private BasicCustomActivity basicCustomActivity2;
        private DelayActivity delayActivity1;
        private SetStateActivity setStateActivity3;
        private BasicCustomActivity basicCustomActivity1;
        private EventDrivenActivity eventDrivenActivity2;
        private EventDrivenActivity eventDrivenActivity1;
        private StateInitializationActivity stateInitializationActivity1;
        private StateActivity stateActivity3;
        private StateActivity stateActivity2;
        private StateActivity stateActivity1;
        private StateActivity TimeDelayStateMachineInitialState;
    }
}
