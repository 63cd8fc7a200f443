using PriteTia.Communication.ServiceModel;

namespace PrilaRio.dnaFusion.Axis
{
	internal abstract partial class BaseMessenger<T>
	{
		/// <summary>
		/// A time schedule's interval starting (active "1") or ending (active "0"), for the schedule
		/// the event's id names; the standard schedules are named by their text.
		/// </summary>
		private DNASendEvent ScheduleInterval(NotificationMessage message)
		{
			message.Properties.TryGetValue("id", out var id);
			message.Properties.TryGetValue("active", out var active);

			var name = EventTranslator.GetStandardTimeScheduleName(id);
			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message),
				EventDateTime = message.TimeStamp,
				TransactionData = message.XmlPath + ":" + EventTranslator.GetStandardTimeScheduleId(id) + ":" + active,
				HardwareDescription = string.IsNullOrEmpty(name) ? StringResources.Event_ScheduleInterval : name,
				EventIndex = active == "0" ? 6315 : 6316
			};
			return storeEvent;
		}
	}
}
