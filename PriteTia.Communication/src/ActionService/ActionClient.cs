namespace PriteTia.Communication.ActionService
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/action1", ConfigurationName="ActionService.Action")]
    public partial interface Action
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetActionTemplates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ActionTemplates")]
        GetActionTemplatesResponse GetActionTemplates(GetActionTemplatesRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetActionTemplates", ReplyAction="*")]
        Task<GetActionTemplatesResponse> GetActionTemplatesAsync(GetActionTemplatesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/AddActionConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ParametersMissmatchFault), Action="http://www.axis.com/vapix/ws/action1/AddActionConfiguration", Name="ParametersMissmatchFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidActionConfigurationFault), Action="http://www.axis.com/vapix/ws/action1/AddActionConfiguration", Name="InvalidActionConfigurationFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ConfigurationID")]
        [System.ServiceModel.FaultContractAttribute(typeof(ActionTemplateNotFoundFault), Action="http://www.axis.com/vapix/ws/action1/AddActionConfiguration", Name="ActionTemplateNotFoundFault")]
        AddActionConfigurationResponse AddActionConfiguration(AddActionConfigurationRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/AddActionConfiguration", ReplyAction="*")]
        Task<AddActionConfigurationResponse> AddActionConfigurationAsync(AddActionConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/RemoveActionConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ActionConfigurationNotFoundFault), Action="http://www.axis.com/vapix/ws/action1/RemoveActionConfiguration", Name="ActionConfigurationNotFoundFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ActionConfigurationIsInUseFault), Action="http://www.axis.com/vapix/ws/action1/RemoveActionConfiguration", Name="ActionConfigurationIsInUseFault")]
        RemoveActionConfigurationResponse RemoveActionConfiguration(RemoveActionConfigurationRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/RemoveActionConfiguration", ReplyAction="*")]
        Task<RemoveActionConfigurationResponse> RemoveActionConfigurationAsync(RemoveActionConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetActionConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ActionConfigurations")]
        GetActionConfigurationsResponse GetActionConfigurations(GetActionConfigurationsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetActionConfigurations", ReplyAction="*")]
        Task<GetActionConfigurationsResponse> GetActionConfigurationsAsync(GetActionConfigurationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetRecipientTemplates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RecipientTemplates")]
        GetRecipientTemplatesResponse GetRecipientTemplates(GetRecipientTemplatesRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetRecipientTemplates", ReplyAction="*")]
        Task<GetRecipientTemplatesResponse> GetRecipientTemplatesAsync(GetRecipientTemplatesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/AddRecipientConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ParametersMissmatchFault), Action="http://www.axis.com/vapix/ws/action1/AddRecipientConfiguration", Name="ParametersMissmatchFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ConfigurationID")]
        [System.ServiceModel.FaultContractAttribute(typeof(RecipientTemplateNotFoundFault), Action="http://www.axis.com/vapix/ws/action1/AddRecipientConfiguration", Name="RecipientTemplateNotFoundFault")]
        AddRecipientConfigurationResponse AddRecipientConfiguration(AddRecipientConfigurationRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/AddRecipientConfiguration", ReplyAction="*")]
        Task<AddRecipientConfigurationResponse> AddRecipientConfigurationAsync(AddRecipientConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/RemoveRecipientConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RecipientConfigurationNotFoundFault), Action="http://www.axis.com/vapix/ws/action1/RemoveRecipientConfiguration", Name="RecipientConfigurationNotFoundFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveRecipientConfigurationResponse RemoveRecipientConfiguration(RemoveRecipientConfigurationRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/RemoveRecipientConfiguration", ReplyAction="*")]
        Task<RemoveRecipientConfigurationResponse> RemoveRecipientConfigurationAsync(RemoveRecipientConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetRecipientConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RecipientConfigurations")]
        GetRecipientConfigurationsResponse GetRecipientConfigurations(GetRecipientConfigurationsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetRecipientConfigurations", ReplyAction="*")]
        Task<GetRecipientConfigurationsResponse> GetRecipientConfigurationsAsync(GetRecipientConfigurationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/AddActionRule", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidTopicExpressionFaultType), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="InvalidTopicExpressionFault", Namespace="http://docs.oasis-open.org/wsn/b-2")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidMessageContentExpressionFaultType), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="InvalidMessageContentExpressionFault", Namespace="http://docs.oasis-open.org/wsn/b-2")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsufficientActivationRuleFault), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="InsufficientActivationRuleFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TopicExpressionDialectUnknownFaultType), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="TopicExpressionDialectUnknownFault", Namespace="http://docs.oasis-open.org/wsn/b-2")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidFilterFaultType), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="InvalidFilterFault", Namespace="http://docs.oasis-open.org/wsn/b-2")]
        [System.ServiceModel.FaultContractAttribute(typeof(ActionConfigurationNotFoundFault), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="ActionConfigurationNotFoundFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidActivationTimeoutFault), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="InvalidActivationTimeoutFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidConditionFilterFault), Action="http://www.axis.com/vapix/ws/action1/AddActionRule", Name="InvalidConditionFilterFault")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RuleID")]
        AddActionRuleResponse AddActionRule(AddActionRuleRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/AddActionRule", ReplyAction="*")]
        Task<AddActionRuleResponse> AddActionRuleAsync(AddActionRuleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetActionRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ActionRules")]
        GetActionRulesResponse GetActionRules(GetActionRulesRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/GetActionRules", ReplyAction="*")]
        Task<GetActionRulesResponse> GetActionRulesAsync(GetActionRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/RemoveActionRule", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ActionRuleNotFoundFault), Action="http://www.axis.com/vapix/ws/action1/RemoveActionRule", Name="ActionRuleNotFoundFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveActionRuleResponse RemoveActionRule(RemoveActionRuleRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/action1/RemoveActionRule", ReplyAction="*")]
        Task<RemoveActionRuleResponse> RemoveActionRuleAsync(RemoveActionRuleRequest request);
    }
}
