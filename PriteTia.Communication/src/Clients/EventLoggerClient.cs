/*
 * Wraps the event logger SOAP port with calls that read events and alarms and remove logged
 * alarms, and each call goes through CallWithRetry or CallWithRetryAsync. The list fetchers fill
 * in defaults for missing arguments and send a request. They append the returned rows and, while
 * the response reports More, send the next request with RowID set to the rowid of the last
 * collected row. The paged FetchEvents overload instead returns one page per call. It keeps its
 * cursor in two instance fields, so repeated calls with the same start continue in sequence.
 * GetEventLoggingState reads only the newest row, through a descending one-row request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using PriteTia.Communication.EventLogger;

namespace PriteTia.Communication.Clients
{
	public class EventLoggerClient : ClientBase<EventLoggerPortClient, EventLoggerPort>
	{
		public EventLoggerClient(IAxisController axisController) : base(axisController)
		{
		}

		/// <summary>
		/// Builds a new generated port client from Binding() and EndpointAddress().
		/// </summary>
		protected override EventLoggerPortClient CreateClient()
		{
			return new EventLoggerPortClient(Binding(), EndpointAddress());
		}

		/// <summary>
		/// Returns every matching row, not just one page: limit caps each request, and the loop
		/// keeps fetching while More is true. The caller's rowId only positions the first request.
		/// </summary>
		public IEnumerable<FetchedEvent> FetchEvents(DateTime? start = null, DateTime? stop = null, int? limit = null, long? rowId = null, bool? descending = null, params FilterKeyValue[] filters)
		{
			List<FetchedEvent> events = new List<FetchedEvent>();

			while (true)
			{
				// Traced with no arguments: the first request is ascending from RowID 0 with Limit
				// 1000. If it returns 1000 rows whose last rowid is 1000 and More is true, the
				// second request repeats the same window from RowID 1000.
				var request = new FetchEventsRequest
				{
					Start = start ?? new DateTime(1900, 1, 1, 06, 00, 00),
					Stop = stop ?? new DateTime(2038, 1, 1, 23, 59, 59, 999),
					Descending = descending == true,
					RowID = rowId ?? (descending == true ? 30000 : 0),
					Limit = limit ?? 1000
				};

				// Filters are attached only when at least one is given, so an empty params array
				// leaves the request's Filters unset.
				if (filters != null && filters.Any())
				{
					request.Filters = filters;
				}

				var response = CallWithRetry(Client.FetchEvents(request));

				events.AddRange(response.Event);

				if (!response.More)
				{
					break;
				}

				// Advances the cursor for the next request; start, stop, limit and order stay the
				// same for every page.
				rowId = events.Last().rowid;
			}

			return events;
		}

		/// <summary>
		/// Same paging loop as FetchEvents, but it awaits each page and always assigns filters,
		/// even when the array is empty.
		/// </summary>
		public async Task<IEnumerable<FetchedEvent>> FetchEventsAsync(DateTime? start = null, DateTime? stop = null, int? limit = null, long? rowId = null, bool? descending = null, params FilterKeyValue[] filters)
		{
			List<FetchedEvent> events = new List<FetchedEvent>();

			while (true)
			{
				var request = new FetchEventsRequest
				{
					Start = start ?? new DateTime(1900, 1, 1, 06, 00, 00),
					Stop = stop ?? new DateTime(2038, 1, 1, 23, 59, 59, 999),
					Descending = descending == true,
					RowID = rowId ?? (descending == true ? 30000 : 0),
					Limit = limit ?? 1000,
					Filters = filters
				};
				var response = await CallWithRetryAsync(Client.FetchEventsAsync(request));

				events.AddRange(response.Event);

				if (!response.More)
				{
					break;
				}
				rowId = events.Last().rowid;
			}

			return events;
		}

		/// <summary>
		/// Alarm counterpart of FetchEvents: it pages the same way, but rows come from
		/// response.Alarm and the cursor follows the last collected alarm.
		/// </summary>
		public IEnumerable<FetchedEvent> FetchAlarms(DateTime? start, DateTime? stop, int? limit, long? rowId, bool? descending, params FilterKeyValue[] filters)
		{
			List<FetchedEvent> alarms = new List<FetchedEvent>();

			while (true)
			{
				var request = new FetchAlarmsRequest
				{
					Start = start ?? new DateTime(1900, 1, 1, 06, 00, 00),
					Stop = stop ?? new DateTime(2038, 1, 1, 23, 59, 59, 999),
					Descending = descending == true,
					RowID = rowId ?? (descending == true ? 30000 : 0),
					Limit = limit ?? 1000,
				};

				if (filters != null && filters.Any())
				{
					request.Filters = filters;
				}

				var response = CallWithRetry(Client.FetchAlarms(request));

				alarms.AddRange(response.Alarm);

				if (!response.More)
				{
					break;
				}

				rowId = alarms.Last().rowid;
			}

			return alarms;
		}

		public async Task<IEnumerable<FetchedEvent>> FetchAlarmsAsync(DateTime? start, DateTime? stop, int? limit, long? rowId, bool? descending, params FilterKeyValue[] filters)
		{
			List<FetchedEvent> alarms = new List<FetchedEvent>();

			while (true)
			{
				var request = new FetchAlarmsRequest
				{
					Start = start ?? new DateTime(1900, 1, 1, 06, 00, 00),
					Stop = stop ?? new DateTime(2038, 1, 1, 23, 59, 59, 999),
					Descending = descending == true,
					RowID = rowId ?? (descending == true ? 30000 : 0),
					Limit = limit ?? 1000,
				};

				if (filters != null && filters.Any())
				{
					request.Filters = filters;
				}

				var response = await CallWithRetryAsync(Client.FetchAlarmsAsync(request));

				alarms.AddRange(response.Alarm);

				if (!response.More)
				{
					break;
				}

				rowId = alarms.Last().rowid;
			}

			return alarms;
		}

		/// <summary>
		/// Cursor shared by successive calls of the paged FetchEvents on this instance: the start
		/// it was opened for and the rowid to send next.
		/// </summary>
		private DateTime? _pageStart;
		private long _pageRowId;

		/// <summary>
		/// One page of events from start on, in the given order. A call with the same start as the
		/// call before goes on after the last row that call returned. The page's rows are in
		/// EventData, their number in NumberGot.
		/// </summary>
		public async Task<FetchedEvent> FetchEvents(int limit, DateTime start, ReturnedSortOrder order)
		{
			var descending = order == ReturnedSortOrder.Descending;
			// A new start resets the cursor to the same initial RowID the list fetchers use; the
			// same start reuses the rowid left by the previous call.
			if (_pageStart != start)
			{
				_pageStart = start;
				_pageRowId = descending ? 30000 : 0;
			}

			var request = new FetchEventsRequest
			{
				Start = start,
				Stop = new DateTime(2038, 1, 1, 23, 59, 59, 999),
				Descending = descending,
				RowID = _pageRowId,
				Limit = limit
			};
			var response = await CallWithRetryAsync(() => Client.FetchEventsAsync(request));
			// A null response or null Event array yields an empty page, with NumberGot 0.
			var rows = response?.Event ?? new FetchedEvent[0];

			if (rows.Any())
			{
				// An empty page leaves the cursor unchanged, so the next call with this start asks
				// for the same position again.
				_pageRowId = rows.Last().rowid;
			}

			return new FetchedEvent { EventData = rows, NumberGot = rows.Length };
		}

		/// <summary>
		/// The time of the newest event in the controller's log, or null when the log is empty.
		/// </summary>
		public async Task<DateTime[]> GetEventLoggingState()
		{
			// Descending with Limit 1 makes the single returned row the newest one in the full
			// time window.
			var request = new FetchEventsRequest
			{
				Start = new DateTime(1900, 1, 1, 06, 00, 00),
				Stop = new DateTime(2038, 1, 1, 23, 59, 59, 999),
				Descending = true,
				RowID = 30000,
				Limit = 1
			};
			var response = await CallWithRetryAsync(() => Client.FetchEventsAsync(request));
			var newest = response?.Event?.FirstOrDefault();

			return newest == null ? null : new[] { newest.UtcTime };
		}

		/// <summary>
		/// Sends all ids in a single request, which is retried by CallWithRetry.
		/// </summary>
		public void RemoveLoggedAlarm(string[] ids)
		{
			var request = new RemoveLoggedAlarmRequest(ids);

			CallWithRetry(Client.RemoveLoggedAlarm(request));
		}

		public async Task RemoveLoggedAlarmAsync(string[] ids)
		{
			var request = new RemoveLoggedAlarmRequest(ids);

			await CallWithRetryAsync(Client.RemoveLoggedAlarmAsync(request));
		}
	}
}
