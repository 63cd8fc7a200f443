namespace PriteTia.Communication.ActionService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public class FilterType : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/action1")]
    public class ActionRule : System.ComponentModel.INotifyPropertyChanged {
        
        private string ruleIDField;
        
        private string nameField;
        
        private bool enabledField;
        
        private FilterType startEventField;
        
        private FilterType[] conditionsField;
        
        private string activationTimeoutField;
        
        private string primaryActionField;
        
        private string failoverActionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RuleID {
            get {
                return this.ruleIDField;
            }
            set {
                this.ruleIDField = value;
                this.RaisePropertyChanged("RuleID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FilterType StartEvent {
            get {
                return this.startEventField;
            }
            set {
                this.startEventField = value;
                this.RaisePropertyChanged("StartEvent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Condition", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public FilterType[] Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
                this.RaisePropertyChanged("Conditions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=5)]
        public string ActivationTimeout {
            get {
                return this.activationTimeoutField;
            }
            set {
                this.activationTimeoutField = value;
                this.RaisePropertyChanged("ActivationTimeout");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=6)]
        public string PrimaryAction {
            get {
                return this.primaryActionField;
            }
            set {
                this.primaryActionField = value;
                this.RaisePropertyChanged("PrimaryAction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=7)]
        public string FailoverAction {
            get {
                return this.failoverActionField;
            }
            set {
                this.failoverActionField = value;
                this.RaisePropertyChanged("FailoverAction");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/action1")]
    public class NewActionRule : System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private bool enabledField;
        
        private FilterType startEventField;
        
        private FilterType[] conditionsField;
        
        private string activationTimeoutField;
        
        private string primaryActionField;
        
        private string failoverActionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FilterType StartEvent {
            get {
                return this.startEventField;
            }
            set {
                this.startEventField = value;
                this.RaisePropertyChanged("StartEvent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Condition", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public FilterType[] Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
                this.RaisePropertyChanged("Conditions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=4)]
        public string ActivationTimeout {
            get {
                return this.activationTimeoutField;
            }
            set {
                this.activationTimeoutField = value;
                this.RaisePropertyChanged("ActivationTimeout");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=5)]
        public string PrimaryAction {
            get {
                return this.primaryActionField;
            }
            set {
                this.primaryActionField = value;
                this.RaisePropertyChanged("PrimaryAction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=6)]
        public string FailoverAction {
            get {
                return this.failoverActionField;
            }
            set {
                this.failoverActionField = value;
                this.RaisePropertyChanged("FailoverAction");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecipientConfigurations", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class GetRecipientConfigurationsRequest {
        
        public GetRecipientConfigurationsRequest() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecipientConfigurationsResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class GetRecipientConfigurationsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public RecipientConfiguration[] RecipientConfigurations;

        public GetRecipientConfigurationsResponse() {
        }

        public GetRecipientConfigurationsResponse(RecipientConfiguration[] RecipientConfigurations) {
            this.RecipientConfigurations = RecipientConfigurations;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddActionRule", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class AddActionRuleRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public NewActionRule NewActionRule;
        
        public AddActionRuleRequest() {
        }

        public AddActionRuleRequest(NewActionRule NewActionRule) {
            this.NewActionRule = NewActionRule;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddActionRuleResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class AddActionRuleResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RuleID;
        
        public AddActionRuleResponse() {
        }

        public AddActionRuleResponse(string RuleID) {
            this.RuleID = RuleID;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActionRules", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class GetActionRulesRequest {
        
        public GetActionRulesRequest() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActionRulesResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class GetActionRulesResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public ActionRule[] ActionRules;

        public GetActionRulesResponse() {
        }

        public GetActionRulesResponse(ActionRule[] ActionRules) {
            this.ActionRules = ActionRules;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveActionRule", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class RemoveActionRuleRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public string RuleID;
        
        public RemoveActionRuleRequest() {
        }

        public RemoveActionRuleRequest(string RuleID) {
            this.RuleID = RuleID;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveActionRuleResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public class RemoveActionRuleResponse {
        
        public RemoveActionRuleResponse() {
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ActionClient : System.ServiceModel.ClientBase<Action>, Action {
        
        public ActionClient() {
        }
        
        public ActionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ActionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActionTemplatesResponse Action.GetActionTemplates(GetActionTemplatesRequest request) {
            return base.Channel.GetActionTemplates(request);
        }
        
        /// <remarks/>
        public ActionTemplate[] GetActionTemplates() {
            GetActionTemplatesRequest inValue = new GetActionTemplatesRequest();
            GetActionTemplatesResponse retVal = ((Action)(this)).GetActionTemplates(inValue);
            return retVal.ActionTemplates;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActionTemplatesResponse> Action.GetActionTemplatesAsync(GetActionTemplatesRequest request) {
            return base.Channel.GetActionTemplatesAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetActionTemplatesResponse> GetActionTemplatesAsync() {
            GetActionTemplatesRequest inValue = new GetActionTemplatesRequest();
            return ((Action)(this)).GetActionTemplatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddActionConfigurationResponse Action.AddActionConfiguration(AddActionConfigurationRequest request) {
            return base.Channel.AddActionConfiguration(request);
        }
        
        /// <remarks/>
        public string AddActionConfiguration(NewActionConfiguration NewActionConfiguration) {
            AddActionConfigurationRequest inValue = new AddActionConfigurationRequest();
            inValue.NewActionConfiguration = NewActionConfiguration;
            AddActionConfigurationResponse retVal = ((Action)(this)).AddActionConfiguration(inValue);
            return retVal.ConfigurationID;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddActionConfigurationResponse> Action.AddActionConfigurationAsync(AddActionConfigurationRequest request) {
            return base.Channel.AddActionConfigurationAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<AddActionConfigurationResponse> AddActionConfigurationAsync(NewActionConfiguration NewActionConfiguration) {
            AddActionConfigurationRequest inValue = new AddActionConfigurationRequest();
            inValue.NewActionConfiguration = NewActionConfiguration;
            return ((Action)(this)).AddActionConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveActionConfigurationResponse Action.RemoveActionConfiguration(RemoveActionConfigurationRequest request) {
            return base.Channel.RemoveActionConfiguration(request);
        }
        
        /// <remarks/>
        public void RemoveActionConfiguration(string ConfigurationID) {
            RemoveActionConfigurationRequest inValue = new RemoveActionConfigurationRequest();
            inValue.ConfigurationID = ConfigurationID;
            ((Action)(this)).RemoveActionConfiguration(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveActionConfigurationResponse> Action.RemoveActionConfigurationAsync(RemoveActionConfigurationRequest request) {
            return base.Channel.RemoveActionConfigurationAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<RemoveActionConfigurationResponse> RemoveActionConfigurationAsync(string ConfigurationID) {
            RemoveActionConfigurationRequest inValue = new RemoveActionConfigurationRequest();
            inValue.ConfigurationID = ConfigurationID;
            return ((Action)(this)).RemoveActionConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActionConfigurationsResponse Action.GetActionConfigurations(GetActionConfigurationsRequest request) {
            return base.Channel.GetActionConfigurations(request);
        }
        
        /// <remarks/>
        public ActionConfiguration[] GetActionConfigurations() {
            GetActionConfigurationsRequest inValue = new GetActionConfigurationsRequest();
            GetActionConfigurationsResponse retVal = ((Action)(this)).GetActionConfigurations(inValue);
            return retVal.ActionConfigurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActionConfigurationsResponse> Action.GetActionConfigurationsAsync(GetActionConfigurationsRequest request) {
            return base.Channel.GetActionConfigurationsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetActionConfigurationsResponse> GetActionConfigurationsAsync() {
            GetActionConfigurationsRequest inValue = new GetActionConfigurationsRequest();
            return ((Action)(this)).GetActionConfigurationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRecipientTemplatesResponse Action.GetRecipientTemplates(GetRecipientTemplatesRequest request) {
            return base.Channel.GetRecipientTemplates(request);
        }
        
        /// <remarks/>
        public RecipientTemplate[] GetRecipientTemplates() {
            GetRecipientTemplatesRequest inValue = new GetRecipientTemplatesRequest();
            GetRecipientTemplatesResponse retVal = ((Action)(this)).GetRecipientTemplates(inValue);
            return retVal.RecipientTemplates;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRecipientTemplatesResponse> Action.GetRecipientTemplatesAsync(GetRecipientTemplatesRequest request) {
            return base.Channel.GetRecipientTemplatesAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetRecipientTemplatesResponse> GetRecipientTemplatesAsync() {
            GetRecipientTemplatesRequest inValue = new GetRecipientTemplatesRequest();
            return ((Action)(this)).GetRecipientTemplatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddRecipientConfigurationResponse Action.AddRecipientConfiguration(AddRecipientConfigurationRequest request) {
            return base.Channel.AddRecipientConfiguration(request);
        }
        
        /// <remarks/>
        public string AddRecipientConfiguration(NewRecipientConfiguration NewRecipientConfiguration) {
            AddRecipientConfigurationRequest inValue = new AddRecipientConfigurationRequest();
            inValue.NewRecipientConfiguration = NewRecipientConfiguration;
            AddRecipientConfigurationResponse retVal = ((Action)(this)).AddRecipientConfiguration(inValue);
            return retVal.ConfigurationID;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddRecipientConfigurationResponse> Action.AddRecipientConfigurationAsync(AddRecipientConfigurationRequest request) {
            return base.Channel.AddRecipientConfigurationAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<AddRecipientConfigurationResponse> AddRecipientConfigurationAsync(NewRecipientConfiguration NewRecipientConfiguration) {
            AddRecipientConfigurationRequest inValue = new AddRecipientConfigurationRequest();
            inValue.NewRecipientConfiguration = NewRecipientConfiguration;
            return ((Action)(this)).AddRecipientConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveRecipientConfigurationResponse Action.RemoveRecipientConfiguration(RemoveRecipientConfigurationRequest request) {
            return base.Channel.RemoveRecipientConfiguration(request);
        }
        
        /// <remarks/>
        public void RemoveRecipientConfiguration(string ConfigurationID) {
            RemoveRecipientConfigurationRequest inValue = new RemoveRecipientConfigurationRequest();
            inValue.ConfigurationID = ConfigurationID;
            ((Action)(this)).RemoveRecipientConfiguration(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveRecipientConfigurationResponse> Action.RemoveRecipientConfigurationAsync(RemoveRecipientConfigurationRequest request) {
            return base.Channel.RemoveRecipientConfigurationAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<RemoveRecipientConfigurationResponse> RemoveRecipientConfigurationAsync(string ConfigurationID) {
            RemoveRecipientConfigurationRequest inValue = new RemoveRecipientConfigurationRequest();
            inValue.ConfigurationID = ConfigurationID;
            return ((Action)(this)).RemoveRecipientConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRecipientConfigurationsResponse Action.GetRecipientConfigurations(GetRecipientConfigurationsRequest request) {
            return base.Channel.GetRecipientConfigurations(request);
        }
        
        /// <remarks/>
        public RecipientConfiguration[] GetRecipientConfigurations() {
            GetRecipientConfigurationsRequest inValue = new GetRecipientConfigurationsRequest();
            GetRecipientConfigurationsResponse retVal = ((Action)(this)).GetRecipientConfigurations(inValue);
            return retVal.RecipientConfigurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRecipientConfigurationsResponse> Action.GetRecipientConfigurationsAsync(GetRecipientConfigurationsRequest request) {
            return base.Channel.GetRecipientConfigurationsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetRecipientConfigurationsResponse> GetRecipientConfigurationsAsync() {
            GetRecipientConfigurationsRequest inValue = new GetRecipientConfigurationsRequest();
            return ((Action)(this)).GetRecipientConfigurationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddActionRuleResponse Action.AddActionRule(AddActionRuleRequest request) {
            return base.Channel.AddActionRule(request);
        }
        
        /// <remarks/>
        public string AddActionRule(NewActionRule NewActionRule) {
            AddActionRuleRequest inValue = new AddActionRuleRequest();
            inValue.NewActionRule = NewActionRule;
            AddActionRuleResponse retVal = ((Action)(this)).AddActionRule(inValue);
            return retVal.RuleID;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddActionRuleResponse> Action.AddActionRuleAsync(AddActionRuleRequest request) {
            return base.Channel.AddActionRuleAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<AddActionRuleResponse> AddActionRuleAsync(NewActionRule NewActionRule) {
            AddActionRuleRequest inValue = new AddActionRuleRequest();
            inValue.NewActionRule = NewActionRule;
            return ((Action)(this)).AddActionRuleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActionRulesResponse Action.GetActionRules(GetActionRulesRequest request) {
            return base.Channel.GetActionRules(request);
        }
        
        /// <remarks/>
        public ActionRule[] GetActionRules() {
            GetActionRulesRequest inValue = new GetActionRulesRequest();
            GetActionRulesResponse retVal = ((Action)(this)).GetActionRules(inValue);
            return retVal.ActionRules;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActionRulesResponse> Action.GetActionRulesAsync(GetActionRulesRequest request) {
            return base.Channel.GetActionRulesAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetActionRulesResponse> GetActionRulesAsync() {
            GetActionRulesRequest inValue = new GetActionRulesRequest();
            return ((Action)(this)).GetActionRulesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveActionRuleResponse Action.RemoveActionRule(RemoveActionRuleRequest request) {
            return base.Channel.RemoveActionRule(request);
        }
        
        /// <remarks/>
        public void RemoveActionRule(string RuleID) {
            RemoveActionRuleRequest inValue = new RemoveActionRuleRequest();
            inValue.RuleID = RuleID;
            ((Action)(this)).RemoveActionRule(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveActionRuleResponse> Action.RemoveActionRuleAsync(RemoveActionRuleRequest request) {
            return base.Channel.RemoveActionRuleAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<RemoveActionRuleResponse> RemoveActionRuleAsync(string RuleID) {
            RemoveActionRuleRequest inValue = new RemoveActionRuleRequest();
            inValue.RuleID = RuleID;
            return ((Action)(this)).RemoveActionRuleAsync(inValue);
        }
    }
}
