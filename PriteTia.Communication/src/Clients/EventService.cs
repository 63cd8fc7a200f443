/*
 * Wraps the event endpoint of an Axis controller so callers get plain results instead of request
 * and response objects. Each operation comes as a blocking method and an async twin that build the
 * same request and unwrap the same response. Every call goes through the base class's
 * CallWithRetry or CallWithRetryAsync helpers, using a client built by CreateClient from the
 * binding and endpoint address the base supplies.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.EventService;
using PriteTia.Communication.ServiceModel;

namespace PriteTia.Communication.Clients
{
    public class EventService : ClientBase<PriteTia.Communication.EventService.EventClient, PriteTia.Communication.EventService.Event>
    {
        public EventService(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// Builds the event client from the binding and endpoint address that the base class
        /// provides.
        /// </summary>
        protected override PriteTia.Communication.EventService.EventClient CreateClient()
        {
            return new PriteTia.Communication.EventService.EventClient(Binding(), EndpointAddress());
        }

        public IEnumerable<TopicSet> GetEventInstances()
        {
            var req = new GetEventInstancesRequest();
            var res = CallWithRetry(Client.GetEventInstances(req));
            // Turns the raw content of the response's topic set into TopicSet objects; the async
            // version below does the same.
            return TopicSet.CreateTopicSets(res.TopicSet.Any);
        }

        public async Task<IEnumerable<TopicSet>> GetEventInstancesAsync()
        {
            var req = new GetEventInstancesRequest();
            var res = await CallWithRetryAsync(Client.GetEventInstancesAsync(req));
            return TopicSet.CreateTopicSets(res.TopicSet.Any);
        }

        public string AddScheduledEvent(NewScheduledEvent newEvent)
        {
            // The string the service returns is passed back unchanged.
            var id = CallWithRetry(Client.AddScheduledEvent(newEvent));
            return id;
        }

        public async Task<string> AddScheduledEventAsync(NewScheduledEvent newEvent)
        {
            var id = await CallWithRetryAsync(Client.AddScheduledEventAsync(newEvent));
            return id;
        }

        public void RemoveScheduledEvent(string id)
        {
            // Unlike its neighbours, this call is handed to the retry helper as a delegate rather
            // than as an already evaluated result.
            CallWithRetry(() => Client.RemoveScheduledEvent(id));
        }

        public async Task RemoveScheduledEventAsync(string id)
        {
            await CallWithRetryAsync(Client.RemoveScheduledEventAsync(id));
        }

        public IEnumerable<ScheduledEvent> GetScheduledEvents(ScheduleFilter filter)
        {
            // The filter is wrapped in a request, and the response's ScheduledEvents are returned
            // as they are, without copying or sorting.
            var req = new GetScheduledEventsRequest(filter);
            var res = CallWithRetry(Client.GetScheduledEvents(req));
            return res.ScheduledEvents;
        }

        public async Task<IEnumerable<ScheduledEvent>> GetScheduledEventsAsync(ScheduleFilter filter)
        {
            var req = new GetScheduledEventsRequest(filter);
            var res = await CallWithRetryAsync(Client.GetScheduledEventsAsync(req));
            return res.ScheduledEvents;
        }

        public bool ChangeVirtualInputState(int port, bool active)
        {
            // The service's boolean reply is returned unchanged.
            var res = CallWithRetry(Client.ChangeVirtualInputState(port, active));
            return res;
        }

        public async Task<bool> ChangeVirtualInputStateAsync(int port, bool active)
        {
            var res = await CallWithRetryAsync(Client.ChangeVirtualInputStateAsync(port, active));
            return res;
        }
    }
}
