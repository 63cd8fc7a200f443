#pragma warning disable 1591

namespace PriteTia.Communication.Event {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class PauseSubscriptionResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);

            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);

            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PauseSubscriptionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        public PriteTia.Communication.Event.PauseSubscription PauseSubscription;
        
        public PauseSubscriptionRequest() {
        }
        
        public PauseSubscriptionRequest(PriteTia.Communication.Event.PauseSubscription PauseSubscription) {
            this.PauseSubscription = PauseSubscription;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PauseSubscriptionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        public PriteTia.Communication.Event.PauseSubscriptionResponse PauseSubscriptionResponse;
        
        public PauseSubscriptionResponse1() {
        }
        
        public PauseSubscriptionResponse1(PriteTia.Communication.Event.PauseSubscriptionResponse PauseSubscriptionResponse) {
            this.PauseSubscriptionResponse = PauseSubscriptionResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class ResumeSubscription : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);

            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);

            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class ResumeSubscriptionResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);

            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);

            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResumeSubscriptionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        public PriteTia.Communication.Event.ResumeSubscription ResumeSubscription;
        
        public ResumeSubscriptionRequest() {
        }
        
        public ResumeSubscriptionRequest(PriteTia.Communication.Event.ResumeSubscription ResumeSubscription) {
            this.ResumeSubscription = ResumeSubscription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResumeSubscriptionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        public PriteTia.Communication.Event.ResumeSubscriptionResponse ResumeSubscriptionResponse;
        
        public ResumeSubscriptionResponse1() {
        }
        
        public ResumeSubscriptionResponse1(PriteTia.Communication.Event.ResumeSubscriptionResponse ResumeSubscriptionResponse) {
            this.ResumeSubscriptionResponse = ResumeSubscriptionResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PausableSubscriptionManagerClient : System.ServiceModel.ClientBase<PriteTia.Communication.Event.PausableSubscriptionManager>, PriteTia.Communication.Event.PausableSubscriptionManager {
        
        public PausableSubscriptionManagerClient() {
        }
        
        public PausableSubscriptionManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PausableSubscriptionManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PausableSubscriptionManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PausableSubscriptionManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.Event.RenewResponse1 PriteTia.Communication.Event.PausableSubscriptionManager.Renew(PriteTia.Communication.Event.RenewRequest request) {
            return base.Channel.Renew(request);
        }
        
        public PriteTia.Communication.Event.RenewResponse Renew(PriteTia.Communication.Event.Renew Renew1) {
            PriteTia.Communication.Event.RenewRequest inValue = new PriteTia.Communication.Event.RenewRequest();
            inValue.Renew = Renew1;
            PriteTia.Communication.Event.RenewResponse1 retVal = ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).Renew(inValue);
            return retVal.RenewResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.Event.RenewResponse1> PriteTia.Communication.Event.PausableSubscriptionManager.RenewAsync(PriteTia.Communication.Event.RenewRequest request) {
            return base.Channel.RenewAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.Event.RenewResponse1> RenewAsync(PriteTia.Communication.Event.Renew Renew) {
            PriteTia.Communication.Event.RenewRequest inValue = new PriteTia.Communication.Event.RenewRequest();
            inValue.Renew = Renew;
            return ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).RenewAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.Event.UnsubscribeResponse1 PriteTia.Communication.Event.PausableSubscriptionManager.Unsubscribe(PriteTia.Communication.Event.UnsubscribeRequest request) {
            return base.Channel.Unsubscribe(request);
        }
        
        public PriteTia.Communication.Event.UnsubscribeResponse Unsubscribe(PriteTia.Communication.Event.Unsubscribe Unsubscribe1) {
            PriteTia.Communication.Event.UnsubscribeRequest inValue = new PriteTia.Communication.Event.UnsubscribeRequest();
            inValue.Unsubscribe = Unsubscribe1;
            PriteTia.Communication.Event.UnsubscribeResponse1 retVal = ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).Unsubscribe(inValue);
            return retVal.UnsubscribeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.Event.UnsubscribeResponse1> PriteTia.Communication.Event.PausableSubscriptionManager.UnsubscribeAsync(PriteTia.Communication.Event.UnsubscribeRequest request) {
            return base.Channel.UnsubscribeAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.Event.UnsubscribeResponse1> UnsubscribeAsync(PriteTia.Communication.Event.Unsubscribe Unsubscribe) {
            PriteTia.Communication.Event.UnsubscribeRequest inValue = new PriteTia.Communication.Event.UnsubscribeRequest();
            inValue.Unsubscribe = Unsubscribe;
            return ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).UnsubscribeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.Event.PauseSubscriptionResponse1 PriteTia.Communication.Event.PausableSubscriptionManager.PauseSubscription(PriteTia.Communication.Event.PauseSubscriptionRequest request) {
            return base.Channel.PauseSubscription(request);
        }
        
        public PriteTia.Communication.Event.PauseSubscriptionResponse PauseSubscription(PriteTia.Communication.Event.PauseSubscription PauseSubscription1) {
            PriteTia.Communication.Event.PauseSubscriptionRequest inValue = new PriteTia.Communication.Event.PauseSubscriptionRequest();
            inValue.PauseSubscription = PauseSubscription1;
            PriteTia.Communication.Event.PauseSubscriptionResponse1 retVal = ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).PauseSubscription(inValue);
            return retVal.PauseSubscriptionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.Event.PauseSubscriptionResponse1> PriteTia.Communication.Event.PausableSubscriptionManager.PauseSubscriptionAsync(PriteTia.Communication.Event.PauseSubscriptionRequest request) {
            return base.Channel.PauseSubscriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.Event.PauseSubscriptionResponse1> PauseSubscriptionAsync(PriteTia.Communication.Event.PauseSubscription PauseSubscription) {
            PriteTia.Communication.Event.PauseSubscriptionRequest inValue = new PriteTia.Communication.Event.PauseSubscriptionRequest();
            inValue.PauseSubscription = PauseSubscription;
            return ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).PauseSubscriptionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.Event.ResumeSubscriptionResponse1 PriteTia.Communication.Event.PausableSubscriptionManager.ResumeSubscription(PriteTia.Communication.Event.ResumeSubscriptionRequest request) {
            return base.Channel.ResumeSubscription(request);
        }
        
        public PriteTia.Communication.Event.ResumeSubscriptionResponse ResumeSubscription(PriteTia.Communication.Event.ResumeSubscription ResumeSubscription1) {
            PriteTia.Communication.Event.ResumeSubscriptionRequest inValue = new PriteTia.Communication.Event.ResumeSubscriptionRequest();
            inValue.ResumeSubscription = ResumeSubscription1;
            PriteTia.Communication.Event.ResumeSubscriptionResponse1 retVal = ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).ResumeSubscription(inValue);
            return retVal.ResumeSubscriptionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.Event.ResumeSubscriptionResponse1> PriteTia.Communication.Event.PausableSubscriptionManager.ResumeSubscriptionAsync(PriteTia.Communication.Event.ResumeSubscriptionRequest request) {
            return base.Channel.ResumeSubscriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.Event.ResumeSubscriptionResponse1> ResumeSubscriptionAsync(PriteTia.Communication.Event.ResumeSubscription ResumeSubscription) {
            PriteTia.Communication.Event.ResumeSubscriptionRequest inValue = new PriteTia.Communication.Event.ResumeSubscriptionRequest();
            inValue.ResumeSubscription = ResumeSubscription;
            return ((PriteTia.Communication.Event.PausableSubscriptionManager)(this)).ResumeSubscriptionAsync(inValue);
        }
    }
}

#pragma warning restore 1591
