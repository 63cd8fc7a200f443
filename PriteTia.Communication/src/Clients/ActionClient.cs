using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.ActionService;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Every public method follows one pattern: build a request object, pass the generated proxy's
    /// response through the base class's CallWithRetry or CallWithRetryAsync, and return one field
    /// of that response. Members come in sync and async pairs that send identical requests.
    /// </summary>
    public class ActionClient : ClientBase<PriteTia.Communication.ActionService.ActionClient, Action>
    {
        /// <summary>
        /// The axis controller is handed straight to the base class, and this class keeps no
        /// reference of its own to it.
        /// </summary>
        public ActionClient(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// Supplies the base class with a proxy instance; both the binding and the endpoint address
        /// come from base-class helpers, so changing where the service is reached happens there,
        /// not here.
        /// </summary>
        protected override PriteTia.Communication.ActionService.ActionClient CreateClient()
        {
            return new PriteTia.Communication.ActionService.ActionClient(Binding(), EndpointAddress());
        }

        public IEnumerable<ActionTemplate> GetActionTemplates()
        {
            var request = new GetActionTemplatesRequest();
            var response = CallWithRetry(Client.GetActionTemplates(request));

            // The response's ActionTemplates collection is returned as is, so a null or empty list
            // from the service reaches the caller unchanged.
            return response.ActionTemplates;
        }

        /// <summary>
        /// Async twin of GetActionTemplates: the same request is sent and the same field returned,
        /// with the proxy's task awaited through CallWithRetryAsync, so failures surface where the
        /// caller awaits.
        /// </summary>
        public async Task<IEnumerable<ActionTemplate>> GetActionTemplatesAsync()
        {
            var request = new GetActionTemplatesRequest();
            var response = await CallWithRetryAsync(Client.GetActionTemplatesAsync(request));

            return response.ActionTemplates;
        }

        /// <summary>
        /// The whole NewActionConfiguration travels inside the request; nothing here validates it,
        /// so null or incomplete input is left for the proxy or the service to reject.
        /// </summary>
        public string AddActionConfiguration(NewActionConfiguration configuration)
        {
            var request = new AddActionConfigurationRequest(configuration);
            var response = CallWithRetry(Client.AddActionConfiguration(request));

            // The ConfigurationID string is the only result the caller gets back from creation.
            return response.ConfigurationID;
        }

        public async Task<string> AddActionConfigurationAsync(NewActionConfiguration configuration)
        {
            var request = new AddActionConfigurationRequest(configuration);
            var response = await CallWithRetryAsync(Client.AddActionConfigurationAsync(request));

            return response.ConfigurationID;
        }

        /// <summary>
        /// Even with no value to return, the response still goes through CallWithRetry, so a
        /// removal passes through the same wrapper as the value-returning calls; the response
        /// itself is discarded.
        /// </summary>
        public void RemoveActionConfiguration(string configurationId)
        {
            var request = new RemoveActionConfigurationRequest(configurationId);
            CallWithRetry(Client.RemoveActionConfiguration(request));
        }

        /// <summary>
        /// The returned Task completes after the wrapped removal finishes, so a caller that never
        /// awaits it will not observe a failure.
        /// </summary>
        public async Task RemoveActionConfigurationAsync(string configurationId)
        {
            var request = new RemoveActionConfigurationRequest(configurationId);

            await CallWithRetryAsync(Client.RemoveActionConfigurationAsync(request));
        }

        /// <summary>
        /// The request is built with no arguments, and the response's collection reference is
        /// handed back without copying.
        /// </summary>
        public IEnumerable<ActionConfiguration> GetActionConfigurations()
        {
            var request = new GetActionConfigurationsRequest();
            var response = CallWithRetry(Client.GetActionConfigurations(request));

            return response.ActionConfigurations;
        }

        public async Task<IEnumerable<ActionConfiguration>> GetActionConfigurationsAsync()
        {
            var request = new GetActionConfigurationsRequest();
            var response = await CallWithRetryAsync(Client.GetActionConfigurationsAsync(request));

            return response.ActionConfigurations;
        }

        /// <summary>
        /// The recipient members repeat the action-configuration set: list templates, add a
        /// configuration and return its ID, remove by ID, and list configurations.
        /// </summary>
        public IEnumerable<RecipientTemplate> GetRecipientTemplates()
        {
            var request = new GetRecipientTemplatesRequest();
            var response = CallWithRetry(Client.GetRecipientTemplates(request));

            return response.RecipientTemplates;
        }

        public async Task<IEnumerable<RecipientTemplate>> GetRecipientTemplatesAsync()
        {
            var request = new GetRecipientTemplatesRequest();
            var response = await CallWithRetryAsync(Client.GetRecipientTemplatesAsync(request));

            return response.RecipientTemplates;
        }

        public string AddRecipientConfiguration(NewRecipientConfiguration configuration)
        {
            var request = new AddRecipientConfigurationRequest(configuration);
            var response = CallWithRetry(Client.AddRecipientConfiguration(request));

            return response.ConfigurationID;
        }

        public async Task<string> AddRecipientConfigurationAsync(NewRecipientConfiguration configuration)
        {
            var request = new AddRecipientConfigurationRequest(configuration);
            var response = await CallWithRetryAsync(Client.AddRecipientConfigurationAsync(request));

            return response.ConfigurationID;
        }

        public void RemoveRecipientConfiguration(string configurationId)
        {
            var request = new RemoveRecipientConfigurationRequest(configurationId);
            CallWithRetry(Client.RemoveRecipientConfiguration(request));
        }

        public async Task RemoveRecipientConfigurationAsync(string configurationId)
        {
            var request = new RemoveRecipientConfigurationRequest(configurationId);
            await CallWithRetryAsync(Client.RemoveRecipientConfigurationAsync(request));
        }

        public IEnumerable<RecipientConfiguration> GetRecipientConfigurations()
        {
            var request = new GetRecipientConfigurationsRequest();
            var response = CallWithRetry(Client.GetRecipientConfigurations(request));

            return response.RecipientConfigurations;
        }

        public async Task<IEnumerable<RecipientConfiguration>> GetRecipientConfigurationsAsync()
        {
            var request = new GetRecipientConfigurationsRequest();
            var response = await CallWithRetryAsync(Client.GetRecipientConfigurationsAsync(request));

            return response.RecipientConfigurations;
        }

        /// <summary>
        /// Rule creation has the same shape, but the identifier comes from the response's RuleID
        /// field rather than ConfigurationID.
        /// </summary>
        public string AddActionRule(NewActionRule actionRule)
        {
            var request = new AddActionRuleRequest(actionRule);
            var response = CallWithRetry(Client.AddActionRule(request));

            return response.RuleID;
        }

        public async Task<string> AddActionRuleAsync(NewActionRule actionRule)
        {
            var request = new AddActionRuleRequest(actionRule);
            var response = await CallWithRetryAsync(Client.AddActionRuleAsync(request));

            return response.RuleID;
        }

        public IEnumerable<ActionRule> GetActionRules()
        {
            var request = new GetActionRulesRequest();
            var response = CallWithRetry(Client.GetActionRules(request));

            return response.ActionRules;
        }

        public async Task<IEnumerable<ActionRule>> GetActionRulesAsync()
        {
            var request = new GetActionRulesRequest();
            var response = await CallWithRetryAsync(Client.GetActionRulesAsync(request));

            return response.ActionRules;
        }

        /// <summary>
        /// The rule ID is sent exactly as given; no lookup or existence check happens on this side
        /// before the request goes out.
        /// </summary>
        public void RemoveActionRule(string ruleId)
        {
            var request = new RemoveActionRuleRequest(ruleId);
            CallWithRetry(Client.RemoveActionRule(request));
        }

        /// <summary>
        /// Like the other async removals, this awaits the wrapper and yields no value.
        /// </summary>
        public async Task RemoveActionRuleAsync(string ruleId)
        {
            var request = new RemoveActionRuleRequest(ruleId);
            await CallWithRetryAsync(Client.RemoveActionRuleAsync(request));
        }
    }
}
