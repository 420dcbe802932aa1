namespace WorkflowHost.ServiceReference1 {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class TakeAWhileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public TakeAWhileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LongRunningWorkClient : System.ServiceModel.ClientBase<ILongRunningWork>, ILongRunningWork {
        
        private System.ServiceModel.ClientBase<ILongRunningWork>.BeginOperationDelegate onBeginTakeAWhileDelegate;
        
        private System.ServiceModel.ClientBase<ILongRunningWork>.EndOperationDelegate onEndTakeAWhileDelegate;
        
        private System.Threading.SendOrPostCallback onTakeAWhileCompletedDelegate;

	private System.EventHandler<TakeAWhileCompletedEventArgs> TakeAWhileCompletedEvent;
        
        private System.ServiceModel.ClientBase<ILongRunningWork>.BeginOperationDelegate onBeginOneWayTakeAWhileDelegate;
        
        private System.ServiceModel.ClientBase<ILongRunningWork>.EndOperationDelegate onEndOneWayTakeAWhileDelegate;
        
        private System.Threading.SendOrPostCallback onOneWayTakeAWhileCompletedDelegate;

	private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OneWayTakeAWhileCompletedEvent;
        
        private System.ServiceModel.ClientBase<ILongRunningWork>.BeginOperationDelegate onBeginTakeAWhileAndTellMeLaterDelegate;
        
        private System.ServiceModel.ClientBase<ILongRunningWork>.EndOperationDelegate onEndTakeAWhileAndTellMeLaterDelegate;
        
        private System.Threading.SendOrPostCallback onTakeAWhileAndTellMeLaterCompletedDelegate;

	private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TakeAWhileAndTellMeLaterCompletedEvent;
        
        /// <remarks/>
        public LongRunningWorkClient() {
        }
        
        /// <remarks/>
        public LongRunningWorkClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public LongRunningWorkClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public LongRunningWorkClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public LongRunningWorkClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<TakeAWhileCompletedEventArgs> TakeAWhileCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.TakeAWhileCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.TakeAWhileCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OneWayTakeAWhileCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.OneWayTakeAWhileCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.OneWayTakeAWhileCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TakeAWhileAndTellMeLaterCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.TakeAWhileAndTellMeLaterCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.TakeAWhileAndTellMeLaterCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public string TakeAWhile(int i) {
            return base.Channel.TakeAWhile(i);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTakeAWhile(int i, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTakeAWhile(i, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndTakeAWhile(System.IAsyncResult result) {
            return base.Channel.EndTakeAWhile(result);
        }
        
        private System.IAsyncResult OnBeginTakeAWhile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int i = ((int)(inValues[0]));
            return this.BeginTakeAWhile(i, callback, asyncState);
        }
        
        private object[] OnEndTakeAWhile(System.IAsyncResult result) {
            string retVal = this.EndTakeAWhile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTakeAWhileCompleted(object state) {
            if ((this.TakeAWhileCompletedEvent != null)) {
                System.ServiceModel.ClientBase<ILongRunningWork>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ILongRunningWork>.InvokeAsyncCompletedEventArgs)(state));
                this.TakeAWhileCompletedEvent(this, new TakeAWhileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TakeAWhileAsync(int i) {
            this.TakeAWhileAsync(i, null);
        }
        
        /// <remarks/>
        public void TakeAWhileAsync(int i, object userState) {
            if ((this.onBeginTakeAWhileDelegate == null)) {
                this.onBeginTakeAWhileDelegate = new System.ServiceModel.ClientBase<ILongRunningWork>.BeginOperationDelegate(this.OnBeginTakeAWhile);
            }
            if ((this.onEndTakeAWhileDelegate == null)) {
                this.onEndTakeAWhileDelegate = new System.ServiceModel.ClientBase<ILongRunningWork>.EndOperationDelegate(this.OnEndTakeAWhile);
            }
            if ((this.onTakeAWhileCompletedDelegate == null)) {
                this.onTakeAWhileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTakeAWhileCompleted);
            }
            base.InvokeAsync(this.onBeginTakeAWhileDelegate, new object[] {
                        i}, this.onEndTakeAWhileDelegate, this.onTakeAWhileCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void OneWayTakeAWhile(int i) {
            base.Channel.OneWayTakeAWhile(i);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOneWayTakeAWhile(int i, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOneWayTakeAWhile(i, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndOneWayTakeAWhile(System.IAsyncResult result) {
            base.Channel.EndOneWayTakeAWhile(result);
        }
        
        private System.IAsyncResult OnBeginOneWayTakeAWhile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int i = ((int)(inValues[0]));
            return this.BeginOneWayTakeAWhile(i, callback, asyncState);
        }
        
        private object[] OnEndOneWayTakeAWhile(System.IAsyncResult result) {
            this.EndOneWayTakeAWhile(result);
            return null;
        }
        
        private void OnOneWayTakeAWhileCompleted(object state) {
            if ((this.OneWayTakeAWhileCompletedEvent != null)) {
                System.ServiceModel.ClientBase<ILongRunningWork>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ILongRunningWork>.InvokeAsyncCompletedEventArgs)(state));
                this.OneWayTakeAWhileCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OneWayTakeAWhileAsync(int i) {
            this.OneWayTakeAWhileAsync(i, null);
        }
        
        /// <remarks/>
        public void OneWayTakeAWhileAsync(int i, object userState) {
            if ((this.onBeginOneWayTakeAWhileDelegate == null)) {
                this.onBeginOneWayTakeAWhileDelegate = new System.ServiceModel.ClientBase<ILongRunningWork>.BeginOperationDelegate(this.OnBeginOneWayTakeAWhile);
            }
            if ((this.onEndOneWayTakeAWhileDelegate == null)) {
                this.onEndOneWayTakeAWhileDelegate = new System.ServiceModel.ClientBase<ILongRunningWork>.EndOperationDelegate(this.OnEndOneWayTakeAWhile);
            }
            if ((this.onOneWayTakeAWhileCompletedDelegate == null)) {
                this.onOneWayTakeAWhileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOneWayTakeAWhileCompleted);
            }
            base.InvokeAsync(this.onBeginOneWayTakeAWhileDelegate, new object[] {
                        i}, this.onEndOneWayTakeAWhileDelegate, this.onOneWayTakeAWhileCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void TakeAWhileAndTellMeLater(System.Collections.Generic.Dictionary<string, string> contextToken, int i) {
            base.Channel.TakeAWhileAndTellMeLater(contextToken, i);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTakeAWhileAndTellMeLater(System.Collections.Generic.Dictionary<string, string> contextToken, int i, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTakeAWhileAndTellMeLater(contextToken, i, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndTakeAWhileAndTellMeLater(System.IAsyncResult result) {
            base.Channel.EndTakeAWhileAndTellMeLater(result);
        }
        
        private System.IAsyncResult OnBeginTakeAWhileAndTellMeLater(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<string, string> contextToken = ((System.Collections.Generic.Dictionary<string, string>)(inValues[0]));
            int i = ((int)(inValues[1]));
            return this.BeginTakeAWhileAndTellMeLater(contextToken, i, callback, asyncState);
        }
        
        private object[] OnEndTakeAWhileAndTellMeLater(System.IAsyncResult result) {
            this.EndTakeAWhileAndTellMeLater(result);
            return null;
        }
        
        private void OnTakeAWhileAndTellMeLaterCompleted(object state) {
            if ((this.TakeAWhileAndTellMeLaterCompletedEvent != null)) {
                System.ServiceModel.ClientBase<ILongRunningWork>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ILongRunningWork>.InvokeAsyncCompletedEventArgs)(state));
                this.TakeAWhileAndTellMeLaterCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TakeAWhileAndTellMeLaterAsync(System.Collections.Generic.Dictionary<string, string> contextToken, int i) {
            this.TakeAWhileAndTellMeLaterAsync(contextToken, i, null);
        }
        
        /// <remarks/>
        public void TakeAWhileAndTellMeLaterAsync(System.Collections.Generic.Dictionary<string, string> contextToken, int i, object userState) {
            if ((this.onBeginTakeAWhileAndTellMeLaterDelegate == null)) {
                this.onBeginTakeAWhileAndTellMeLaterDelegate = new System.ServiceModel.ClientBase<ILongRunningWork>.BeginOperationDelegate(this.OnBeginTakeAWhileAndTellMeLater);
            }
            if ((this.onEndTakeAWhileAndTellMeLaterDelegate == null)) {
                this.onEndTakeAWhileAndTellMeLaterDelegate = new System.ServiceModel.ClientBase<ILongRunningWork>.EndOperationDelegate(this.OnEndTakeAWhileAndTellMeLater);
            }
            if ((this.onTakeAWhileAndTellMeLaterCompletedDelegate == null)) {
                this.onTakeAWhileAndTellMeLaterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTakeAWhileAndTellMeLaterCompleted);
            }
            base.InvokeAsync(this.onBeginTakeAWhileAndTellMeLaterDelegate, new object[] {
                        contextToken,
                        i}, this.onEndTakeAWhileAndTellMeLaterDelegate, this.onTakeAWhileAndTellMeLaterCompletedDelegate, userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.ILongRunningWork")]
    public interface ILongRunningWork {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILongRunningWork/TakeAWhile", ReplyAction="http://tempuri.org/ILongRunningWork/TakeAWhileResponse")]
        string TakeAWhile(int i);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILongRunningWork/TakeAWhile", ReplyAction="http://tempuri.org/ILongRunningWork/TakeAWhileResponse")]
        System.IAsyncResult BeginTakeAWhile(int i, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        string EndTakeAWhile(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ILongRunningWork/OneWayTakeAWhile")]
        void OneWayTakeAWhile(int i);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ILongRunningWork/OneWayTakeAWhile")]
        System.IAsyncResult BeginOneWayTakeAWhile(int i, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        void EndOneWayTakeAWhile(System.IAsyncResult result);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ILongRunningWork/TakeAWhileAndTellMeLater")]
        void TakeAWhileAndTellMeLater(System.Collections.Generic.Dictionary<string, string> contextToken, int i);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ILongRunningWork/TakeAWhileAndTellMeLater")]
        System.IAsyncResult BeginTakeAWhileAndTellMeLater(System.Collections.Generic.Dictionary<string, string> contextToken, int i, System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        void EndTakeAWhileAndTellMeLater(System.IAsyncResult result);
    }
}
