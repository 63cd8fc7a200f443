using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using PriteTia.Communication.Device;
using PriteTia.Communication.EventLogger;
using PriteTia.Communication.IoConf;
using PriteTia.Communication.ServiceModel;
using PriteTia.Extensions;
using Gurock.SmartInspect;
using PrilaRio.dnaFusion;
using DateTime = System.DateTime;
using DeviceClient = PriteTia.Communication.Clients.DeviceClient;

namespace PriteTia.Models
{
	public abstract partial class AxisControllerBase<T> : NameTokenModel<String>, IAxisController where T : IControllerMessenger
	{
#if REPEATS
		private const String IsOurPanelProfileKey = "f281883ca55c4935a9bdec2a01def74f";
#endif
		private readonly Dictionary<Type, Lazy<IClient>> _clients = new Dictionary<Type, Lazy<IClient>>();
		private readonly IEventReceiver _eventReceiver;
		private int _id;
		private DateTime? _lastDateTime;
		private List<Communication.Schedule.Schedule> _schedules = new List<Communication.Schedule.Schedule>();
		protected readonly Session SiSession;
		private String _address;
		private String _username;
		private String _password;
		private String _description;
		private bool _connected;
		private Guid _uniqueKey;
		private String _deviceUuid;
		private String _manufacture;
		private String _model;
		private Version _firmwareVersion;
		private String _serialNumber;
		private String _hardwareId;
		private int _holidaySet;
		private int _timeScheduleSet;

		/// <summary>
		/// Loads by key, so the session is first named from the GUID and renamed once the stored
		/// name is known. If no row matches, the panel keeps default values and the GUID-based
		/// session name.
		/// </summary>
		protected AxisControllerBase(Guid uniqueKey)
		{
			UniqueKey = uniqueKey;
			TimeScheduleSet = 0;
			HolidaySet = 0;

			SiSession = new Session(SiAuto.Si, $"{this.GetTypeName()} - {(String.IsNullOrEmpty(Name) ? UniqueKey.ToString("b") : Name)}");

			LoadControllerFromDatabase(uniqueKey);

			if (!String.IsNullOrEmpty(Name))
			{
				SiSession.Name = $"{this.GetTypeName()} - {Name}";
			}

			CreateClients();

			// The RTSP receiver is used only when it is installed. Either receiver feeds
			// OnMessages, which advances LastEvent.
			_eventReceiver = EventReceiverRtsp.IsInstalled() ? new EventReceiverRtsp(this) : new EventReceiver(this);
			_eventReceiver.OnMessages += (sender, messages) => OnMessages(messages.ToArray());

			Messenger = (T)Activator.CreateInstance(typeof(T), this);
		}

		/// <summary>
		/// Builds from a row that is already loaded. Failures while loading schedules or creating
		/// receivers are logged and swallowed, so _eventReceiver can stay null and later Start or
		/// Stop calls would throw.
		/// </summary>
		protected AxisControllerBase(DNAFusionDbContext context, dboAxisController controller)
		{
			UniqueKey = controller.UniqueKey;
			Token = controller.Token;
			Address = controller.Address;
			Name = controller.Name;
			Password = controller.Password;
			Username = controller.Username;
			TimeScheduleSet = controller.TimeScheduleSet.GetValueOrDefault(0);
			HolidaySet = controller.HolidaySet.GetValueOrDefault(0);
			Id = controller.ID.GetValueOrDefault(0);
			LastEvent = controller.LastEvent;
			Peripherals = controller.Peripherals.GroupBy(p => p.Name).ToDictionary(p => p.Key, p => p.First().UniqueKey);

			SiSession = new Session(SiAuto.Si, $"{this.GetTypeName()} - {(String.IsNullOrEmpty(Name) ? UniqueKey.ToString("b") : Name)}");

			try
			{
				LoadTimeSchedulesFromDatabase(context, controller);

				CreateClients();

				_eventReceiver = EventReceiverRtsp.IsInstalled() ? new EventReceiverRtsp(this) : new EventReceiver(this);
				_eventReceiver.OnMessages += (sender, messages) => OnMessages(messages.ToArray());
			}
			catch (Exception ex)
			{
				SiSession.LogException(ex);
			}

			Messenger = (T)Activator.CreateInstance(typeof(T), this);
		}

		public Dictionary<String, Guid> Peripherals { get; protected set; } = new Dictionary<String, Guid>();

		public String Address
		{
			get { return _address; }

			set
			{
				_address = value;
				RaisePropertyChanged("Address");
			}
		}

		public String Username
		{
			get { return _username; }

			set
			{
				_username = value;
				RaisePropertyChanged("Username");
			}
		}

		public String Password
		{
			get { return _password; }

			set
			{
				_password = value;
				RaisePropertyChanged("Password");
			}
		}

		public String Description
		{
			get { return _description; }

			set
			{
				_description = value;
				RaisePropertyChanged("Description");
			}
		}

		public Guid UniqueKey
		{
			get { return _uniqueKey; }

			protected set
			{
				_uniqueKey = value;
				RaisePropertyChanged("UniqueKey");
			}
		}

		public String DeviceUuid
		{
			get { return _deviceUuid; }

			set
			{
				_deviceUuid = value;
				RaisePropertyChanged("DeviceUuid");
			}
		}

		public String Manufacturer
		{
			get { return _manufacture; }

			set
			{
				_manufacture = value;
				RaisePropertyChanged("Manufacturer");
			}
		}

		public String Model
		{
			get { return _model; }

			set
			{
				_model = value;
				RaisePropertyChanged("Model");
			}
		}

		public Version FirmwareVersion
		{
			get { return _firmwareVersion; }

			set
			{
				_firmwareVersion = value;
				RaisePropertyChanged("FirmwareVersion");
			}
		}

		public abstract Version MinimumFirmwareVersion { get; }

		public String SerialNumber
		{
			get { return _serialNumber; }

			set
			{
				_serialNumber = value;
				RaisePropertyChanged("SerialNumber");
			}
		}

		public String HardwareId
		{
			get { return _hardwareId; }

			set
			{
				_hardwareId = value;
				RaisePropertyChanged("HardwareId");
			}
		}

		public bool Connected
		{
			get { return _connected; }

			set
			{
				if (_connected == value)
				{
					return;
				}

				_connected = value;
				SiSession.WatchBool($"{Name} - Connected", _connected);

				RaisePropertyChanged("Connected");
			}
		}

		public MessageEncoding MessageEncoding => MessageEncoding.Binary;
		public bool UseWSAddressing => true;

		/// <summary>
		/// Returns null instead of throwing when Address is not an absolute URI, so callers must
		/// check for null. The setter throws on a null value.
		/// </summary>
		public Uri Uri
		{
			get
			{
				try
				{
					return new Uri(Address);
				}
				catch (Exception ex)
				{
					SiSession.LogException($"Not a valid Uri address ({Address})", ex);
					return null;
				}
			}

			set
			{
				Address = value.ToString();
				RaisePropertyChanged("Uri");
			}
		}

		public int Id
		{
			get { return _id; }

			set
			{
				_id = value;
				RaisePropertyChanged("Id");
			}
		}

		public abstract PanelType PanelType { get; }

		public DateTime? LastEvent
		{
			get { return _lastDateTime; }

			protected set
			{
				_lastDateTime = value;
				RaisePropertyChanged("LastEvent");
			}
		}

		public List<Communication.Schedule.Schedule> Schedules
		{
			get { return _schedules; }

			private set
			{
				_schedules = value;
				RaisePropertyChanged("Schedules");
			}
		}

		public int HolidaySet
		{
			get { return _holidaySet; }

			private set
			{
				_holidaySet = value;
				RaisePropertyChanged("HolidaySet");
			}
		}

		public int TimeScheduleSet
		{
			get { return _timeScheduleSet; }

			private set
			{
				_timeScheduleSet = value;
				RaisePropertyChanged("TimeScheduleSet");
			}
		}

		public bool NewPanelHasYetToConnect { get; set; }

		#region IAxisController

		public IControllerMessenger Messenger { get; set; }

		/// <summary>
		/// Each call builds a new client wired to ClientOnError. Clients are not cached in
		/// _clients, so callers own and dispose what they get.
		/// </summary>
		public TClient GetClient<TClient>() where TClient : class, IClient
		{
			return CreateClient<TClient>();
		}

		public TClient GetMtomClient<TClient>() where TClient : class, IClient
		{
			return CreateClientWithCustomEncoding<TClient>(MessageEncoding.Mtom);
		}

		/// <summary>
		/// Only reports types registered in _clients. Because CreateClients adds nothing, this is
		/// false for every type.
		/// </summary>
		public bool HasClient<TClient>() where TClient : class, IClient
		{
			return _clients.ContainsKey(typeof(TClient));
		}

		#endregion
		
		private void CreateClients()
		{
		}

		private TClient CreateClient<TClient>() where TClient : class, IClient
		{
			TClient client = (TClient)Activator.CreateInstance(typeof(TClient), this);
			client.OnError += ClientOnError;

			return client;
		}

		private TClient CreateClientWithCustomEncoding<TClient>(MessageEncoding messageEncoding) where TClient : class, IClient
		{
			TClient client = (TClient)Activator.CreateInstance(typeof(TClient), this, messageEncoding);
			client.OnError += ClientOnError;

			return client;
		}

		/// <summary>
		/// Sorts client faults into retry or halt. String faults are retried but not marked
		/// handled. Timeouts are only logged, so the client's default handling applies. Protocol,
		/// endpoint-with-web, security and message-security faults halt and are marked handled.
		/// ItemNotFoundException is ignored silently, and anything else is logged.
		/// </summary>
		private void ClientOnError(object sender, ErrorEventArgs args)
		{

			if (args.Handled)
			{
				return;
			}

			FaultException<String> model = args.Exception as FaultException<String>;
			if (model != null)
			{
				args.Handling = ErrorHandling.Retry;
				SiSession.LogException($"(Handled Fault Exception) {args.TaskName}", model);

				return;
			}

			if (args.Exception is TimeoutException)
			{
				SiSession.LogException($"(Communication timeout) {args.TaskName} - {Address}", args.Exception);

				return;
			}

			if (args.Exception is ProtocolException)
			{
				args.Handled = true;
				args.Handling = ErrorHandling.Halt;
				SiSession.LogException($"(Protocol Error) {args.TaskName} - {Address}", args.Exception);

				return;
			}

			if (args.Exception is EndpointNotFoundException)
			{
				WebException webException = args.Exception.InnerException as WebException;

				// Without an inner WebException, the fault is logged but stays unhandled and no
				// halt is set.
				if (webException == null)
				{
					SiSession.LogException(args.Exception);
					return;
				}

				args.Handled = true;
				args.Handling = ErrorHandling.Halt;

				if (webException.Status == WebExceptionStatus.ProtocolError)
				{
					// A ProtocolError status means the server answered, so Response is an
					// HttpWebResponse here.
					HttpWebResponse response = (HttpWebResponse)webException.Response;

					// When the description only repeats the status name, for example "NotFound",
					// it is left out. The :D format prints the number, for example 404.
					if (response.StatusCode.ToString() == response.StatusDescription)
					{
						String message = $"(Web [{response.StatusCode:D}: {response.StatusCode}]) {args.TaskName} - {Address}";
						SiSession.LogException(message, args.Exception);
					}
					else
					{
						String message = $"(Web [{response.StatusCode:D}: {response.StatusCode}] {response.StatusDescription}) {args.TaskName} - {Address}";
						SiSession.LogException(message, args.Exception);
					}
				}
				else
				{
					String message = $"(Web - {webException.Status}) {args.TaskName} - {Address}";
					SiSession.LogException(message, args.Exception);
				}
				return;
			}

			if (args.Exception is System.ServiceModel.Security.SecurityNegotiationException)
			{
				args.Handled = true;
				args.Handling = ErrorHandling.Halt;
				SiSession.LogException($"(Security Negotiation) {args.TaskName} - {Address}", args.Exception);

				return;
			}

			if (args.Exception is System.ServiceModel.Security.MessageSecurityException)
			{
				args.Handled = true;
				args.Handling = ErrorHandling.Halt;

				WebException webException = args.Exception.InnerException as WebException;

				if (webException == null)
				{
					SiSession.LogException(args.Exception);
					return;
				}

				HttpWebResponse response = webException.Response as HttpWebResponse;

				if (response == null)
				{
					String message = $"(Web - {webException.Status}) {args.TaskName} - {Address}";
					SiSession.LogException(message, args.Exception);
					return;
				}

				if (response.StatusCode.ToString() == response.StatusDescription)
				{
					String message = $"(Web [{response.StatusCode:D}: {response.StatusCode}]) {args.TaskName} - {Address}";
					SiSession.LogException(message, args.Exception);
				}
				else
				{
					String message = $"(Web [{response.StatusCode:D}: {response.StatusCode}] {response.StatusDescription}) {args.TaskName} - {Address}";
					SiSession.LogException(message, args.Exception);
				}

				return;
			}

			if (!(args.Exception is ItemNotFoundException))
			{
				SiSession.LogException($"(ClientOnError) {args.TaskName}", args.Exception);
			}
		}

		/// <summary>
		/// Reads the row in its own context, then calls the virtual overload, which assigns the
		/// same fields again and loads the schedules. Errors are logged rather than thrown.
		/// </summary>
		private void LoadControllerFromDatabase(Guid uniqueKey)
		{
			try
			{
				using (DNAFusionDbContext context = DNAFusion.DbContext())
				{
					var controller = context.dboAxisControllers.FirstOrDefault(p => p.UniqueKey == uniqueKey);

					if (controller == null)
					{
						return;
					}

					Address = controller.Address;
					Name = controller.Name;
					Password = controller.Password;
					Username = controller.Username;
					DeviceUuid = controller.DeviceUuid;
					Token = controller.Token;
					Id = controller.ID.GetValueOrDefault(0);
					LastEvent = controller.LastEvent;

					LoadControllerFromDatabase(context, controller);
				}
			}
			catch (Exception ex)
			{
				SiSession.LogException(ex);
			}
		}

		protected virtual void LoadControllerFromDatabase(DNAFusionDbContext context, dboAxisController controller)
		{
			try
			{
				Address = controller.Address;
				Name = controller.Name;
				Password = controller.Password;
				Username = controller.Username;
				DeviceUuid = controller.DeviceUuid;
				Token = controller.Token;
				Id = controller.ID.GetValueOrDefault(0);
				LastEvent = controller.LastEvent;
				Peripherals = controller.Peripherals.GroupBy(p => p.Name).ToDictionary(p => p.Key, p => p.First().UniqueKey);

				LoadTimeSchedulesFromDatabase(context, controller);
			}
			catch (Exception ex)
			{
				SiSession.LogException(ex);
			}
		}

		protected bool IsAddressValid()
		{
			Uri uri;
			// RelativeOrAbsolute accepts almost any non-null string, so this mainly rejects null.
			// It does not guarantee that Uri returns a value.
			bool valid = Uri.TryCreate(Address, UriKind.RelativeOrAbsolute, out uri);

			return valid;
		}

		/// <summary>
		/// The first connection of a new panel runs the pre-checks and stores the device details,
		/// and it returns true without connecting. Later calls connect and report Connected.
		/// </summary>
		public virtual async Task<bool> TestConnectivity(bool socketErrorSent = false)
		{
			if (!IsAddressValid())
			{
				return false;
			}

			if (NewPanelHasYetToConnect)
			{
				EventViewerModel.LogInformation($"New Panel '{Name}': Processing new Panel");

				String reason;
				bool okToConnect = await FirstTimePreChecks();

				if (!okToConnect)
				{
					return false;
				}

				using (DNAFusionDbContext context = DNAFusion.DbContext())
				{
					dboAxisController dbAxisController = context.dboAxisControllers.FirstOrDefault(u => u.UniqueKey == UniqueKey);

					if (dbAxisController == null)
					{
						reason = "Controller deleted - or device Id mismatch";
						EventViewerModel.LogInformation($"New Panel '{Name}': {reason}");
						return false;
					}

					dbAxisController.Address = Address;
					dbAxisController.DeviceUuid = DeviceUuid;
					dbAxisController.Username = Username;
					dbAxisController.Password = Password;
					dbAxisController.Model = Model;
					dbAxisController.PanelType = (int)PanelType;
					dbAxisController.Manufacturer = Manufacturer;
					// Throws if FirmwareVersion is still null. FirstTimePreChecks tolerates a null
					// version, but this line does not.
					dbAxisController.FirmwareVerion = FirmwareVersion.ToString();
					dbAxisController.FirmwareVersionRequired = MinimumFirmwareVersion.ToString();
					dbAxisController.SerialNumber = SerialNumber;
					dbAxisController.HardwareId = HardwareId;

					if (DNAFusion.UsingRtsp)
					{
						dbAxisController.UsesEventRtsp = true;
					}

					dbAxisController.IoModuleProfileName = null;
					dbAxisController.NeedsFirmwareUpdate = FirmwareUpgradeHelper.FirmwareUpgradeRequired(dbAxisController);

					reason = "New Panel created";
					// The row was already loaded from this context, so it is tracked, and Update only
					// marks it modified before saving.
					context.Update(dbAxisController);
					context.SaveChanges();
				}

				// Reloads the fields just saved so the in-memory model matches the row.
				LoadControllerFromDatabase(UniqueKey);
				NewPanelHasYetToConnect = false;

				EventViewerModel.LogInformation($"New Panel '{Name}': {reason}");

				return true;
			}

			// The delay and reset arguments are ignored by RetryConnect.
			await Task.Run(async () => await RetryConnect(0, false, socketErrorSent));

			return Connected;
		}

		private async Task RetryConnect(int delay = 1000, bool reset = false, bool socketErrorSent = false, bool reloadSettings = false)
		{
			await Connect(reset, socketErrorSent, reloadSettings);
		}

		/// <summary>
		/// Order matters. Stored-event download runs before the messenger hears Connecting,
		/// Download sets Connected, and an optional reset reflashes before live events start.
		/// </summary>
		public virtual async Task Connect(bool reset, bool socketErrorSent = false, bool reloadSettings = false)
		{
			await DownloadStoredEventsNotification();

			Messenger.Connecting();
			ErrorHandler.EnableEventHandlers();

			await Download();

			if (reset)
			{
                await ResetAndDownload();
			}

			_eventReceiver.Start();
		}

		public virtual void Disconnect()
		{
			_eventReceiver.Stop();
			_clients.Clear();
			OnDisconnected();
		}

		protected virtual void OnSocketTimeout(SocketException exception)
		{
			Messenger.OnSocketTimeout(exception);
		}

		protected virtual void OnMessages(IEnumerable<NotificationMessage> messages)
		{
			if (messages == null)
			{
				return;
			}

			Messenger.OnMessages(messages);
			LastEvent = messages.Max(p => p.TimeStamp);
		}

		public virtual void OnConnected()
		{
			Messenger.OnConnected();
		}

		public virtual void OnDisconnected()
		{
			Messenger.OnDisconnected();
		}

		/// <summary>
		/// Connect is started without awaiting it, so its failures are not observed here and it
		/// runs concurrently with the caller.
		/// </summary>
		public virtual void OnDisconnected(Exception ex)
		{
			Messenger.OnDisconnected(ex);
			_eventReceiver.Stop();
			Connect(false, true);
		}

		public virtual void OnDisconnected(int errroCode)
		{
			Messenger.OnDisconnected(errroCode);
			_eventReceiver.Stop();
			Connect(false, true);
		}

		/// <summary>
		/// Fails when another row already uses this address, or when another row has the same
		/// device UUID.
		/// </summary>
		private async Task<bool> FirstTimePreChecks()
		{
			String firmwareVersion = FirmwareVersion?.ToString() ?? "None";
			String required = MinimumFirmwareVersion?.ToString() ?? "None";

			EventViewerModel.LogInformation($"New Panel '{Name}': Downloading SD/Flash - Version {firmwareVersion} - Required {required}");

			await DownloadStoredEvents();
			EventViewerModel.LogInformation($"New Panel '{Name}': Check device is not already mapped to another controller", false);

			// Ensure this device is not already mapped to another controller
			String deviceId = await GetDeviceUuid();

			using (DNAFusionDbContext context = DNAFusion.DbContext())
			{
				// The test reads as another key AND (Address match OR same device UUID).
				if (context.dboAxisControllers.Any(p => p.UniqueKey != UniqueKey && (p.Address == Address || p.DeviceUuid == deviceId)))
				{
                    EventViewerModel.LogInformation($"New Panel '{Name}': This device is already mapped");

					return false;
				}
			}
			EventViewerModel.LogInformation($"New Panel '{Name}': OK", false);

			return true;
		}

		/// <summary>
		/// Does nothing until LastEvent has a value. For each logging state, pages events after
		/// that time in blocks of 1000 and saves each page together with the new LastEvent.
		/// </summary>
		public async Task DownloadStoredEvents(EventLoggerClient wrapper = null)
		{
			if (_lastDateTime == null)
			{
				return;
			}

			EventViewerModel.LogInformation($"New Panel '{Name}': Start");

			// When a client is passed in, it is disposed here as well.
			using (wrapper = wrapper ?? GetClient<EventLoggerClient>())
			{
				DateTime[] dateTimeLogging = await wrapper.GetEventLoggingState();

				if (dateTimeLogging == null)
				{
					EventViewerModel.LogInformation($"New Panel '{Name}': State none available");
					return;
				}

				EventViewerModel.LogInformation($"New Panel '{Name}': Start");

				foreach (DateTime dateTime in dateTimeLogging)
				{
					DateTime fire = dateTime;
					EventViewerModel.LogInformation($"The last event logged was at the {fire:yyyy-MM-dd HH:mm:ss zzz}");

					String reason;
					String axisName;

					using (DNAFusionDbContext context = DNAFusion.DbContext())
					{
						var controller = context.dboAxisControllers.FirstOrDefault(u => u.UniqueKey == UniqueKey);

						if (controller == null)
						{
							reason = "Controller deleted - or device Id mismatch";
							EventViewerModel.LogInformation($"New Panel '{Name}': {reason}");
							return;
						}

						// The timestamp already equals the stored LastEvent, so there is nothing
						// new to fetch and the whole method stops rather than moving on to the
						// next state.
						if (fire == controller.LastEvent)
						{
							EventViewerModel.LogInformation($"New Panel '{Name}': has already logged that events have been downloaded");
							return;
						}

						axisName = controller.Name;
					}

					String address = wrapper.ServiceUri.ToString();

					EventViewerModel.LogInformation($"Logging down events for panel {axisName} at {address} after the events logged at {fire:yyyy-MM-dd HH:mm:ss zzz}");

					FetchedEvent result = await wrapper.FetchEvents(1000, fire, ReturnedSortOrder.Ascending);

					if (result.EventData == null)
					{
                        EventViewerModel.LogInformation($"New Panel '{Name}': No events returned!");
						return;
					}

					NotificationMessage[] notifications = await Task.Run(() => result.EventData.Select(p => new NotificationMessage(p)).ToArray());

					// Since all IDs are zero, filter out based on offending Timestamp
					if (fire == default(DateTime))
					{
						notifications = notifications.Where(p => p.TimeStamp != default(DateTime)).ToArray();
					}

					if (notifications.Any())
					{
						EventViewerModel.LogInformation($"Downloading {notifications.Length} events from '{this.GetTypeName()}'");

						DateTime lastEvent = await Task.Run(() => notifications.Max(p => p.TimeStamp));

						using (DNAFusionDbContext context = DNAFusion.DbContext())
						{
							var controller = context.dboAxisControllers.FirstOrDefault(u => u.UniqueKey == UniqueKey);

                            if (controller == null)
							{
								reason = "Controller deleted - or device Id mismatch";
                                EventViewerModel.LogInformation($"New Panel '{Name}': {reason}");
								return;
							}

							controller.LastEvent = lastEvent;

							reason = SimpleLogger.EventsFromJsonObjects(context, notifications);

							context.Save();
						}
					}
					else
					{
						EventViewerModel.LogInformation($"No events returned from {this.GetTypeName()} - at ({address})");
					}

					EventViewerModel.LogInformation($"There are {result.NumberGot} remaining events to download");

					// A full page of 1000 implies more events may follow. Each fetch reuses the
					// same start time, so progress depends on the client paging internally.
					while (result.NumberGot == 1000)
					{
						result = await wrapper.FetchEvents(1000, fire, ReturnedSortOrder.Ascending);

						EventViewerModel.LogInformation($"Downloading next 1000 events from '{this.GetTypeName()}'");

						notifications = await Task.Run(() => result.EventData.Select(p => new NotificationMessage(p)).ToArray());

						// An empty page ends the loop before Max is called, which would throw on
						// an empty sequence.
						if (result.NumberGot == 0)
						{
							break;
						}

						EventViewerModel.LogInformation($"Downloaded {notifications.Length} more events from '{this.GetTypeName()}'");

						EventViewerModel.LogInformation($"There are {result.NumberGot} remaining events to download");

						DateTime lastEvent = await Task.Run(() => notifications.Max(p => p.TimeStamp));

						using (DNAFusionDbContext context = DNAFusion.DbContext())
						{
							var controller = context.dboAxisControllers.FirstOrDefault(u => u.UniqueKey == UniqueKey);

							if (controller == null)
							{
								reason = "Controller deleted - or device Id mismatch";
                                EventViewerModel.LogInformation($"New Panel '{Name}': {reason}");
								return;
							}

							controller.LastEvent = lastEvent;

							reason = SimpleLogger.EventsFromJsonObjects(context, notifications);

							context.Save();
						}
					}

					EventViewerModel.LogInformation($"Number of events downloaded from ({wrapper.ServiceUri}) is '{result.NumberGot}'");
				}
			}

			EventViewerModel.LogInformation($"Logging down events has finished");
		}

		public async Task SetDateTime()
		{
			using (DNAFusionDbContext context = DNAFusion.DbContext())
			{
				await SetDateTime(context);
			}
		}

#if REPEATS
		public async Task SetDateTime(DNAFusionDbContext context)
		{
			dboAxisController controller = await Task.Run(() => context.dboAxisControllers.FirstOrDefault(p => p.UniqueKey == UniqueKey));

			await SetDateTime(controller);
		}

		/// <summary>
		/// Pushes the host's local time, its time zone name and its DST flag. Failures are logged
		/// and not rethrown. IsTimeSynced is set on the passed row but not saved here, so the
		/// caller must save its context.
		/// </summary>
		public async Task SetDateTime(dboAxisController controller)
		{
			await Concurrent.Execute(new System.DateTime(2100, 12, 31), async () =>
			{
				try
				{
					using (DeviceClient wrapper = GetClient<DeviceClient>())
					{
						DateTime dateTime = DateTime.Now;

						String timeZone;
						bool isDst;

						isDst = TimeZoneInfo.Local.IsDaylightSavingTime(dateTime);
						timeZone = TimeZoneInfo.Local.IsDaylightSavingTime(dateTime) ? TimeZoneInfo.Local.DaylightName : TimeZoneInfo.Local.StandardName;

						EventViewerModel.LogInformation($"Setting device: '{Name}' - ({Address}) to time: {dateTime:u}");
						await wrapper.SetDateTime(dateTime, timeZone, isDst);
						EventViewerModel.LogInformation($"Device time is now: '{await wrapper.GetDeviceDateTime()}'");

						if (controller != null)
						{
							controller.IsTimeSynced = true;
						}
					}
				}
				catch (Exception ex)
				{
					SiSession.LogException("SetDateTime caused an exception - ", ex);
				}
			});
		}
#endif

		/// <summary>
		/// Order matters. Events are stopped under privilege management, then profiles are reset
		/// and settings downloaded, everything is reserved, and only then are events restarted.
		/// </summary>
		public async Task ResetAndDownload()
		{
			SiSession.LogInfo(EventSource.Other, $"Resetting panel database, flashing current settings - {Name}");

			await Device.EnsurePriviledgeManagement(this, () =>
			{
				using (AsyncLock.Lock(_eventReceiver))
				{
					_eventReceiver.Stop();
                }
				return Task.FromResult(0);
			});

			SiSession.LogInfo(EventSource.Other, $"Loading reset profile to flash - {Name}");

			await ResetSettings();
			await Download();
			await Device.ReserveAll(this);

			_eventReceiver.Start();
		}

		/// <summary>
		/// Stores the default profile names on the row before pushing them. A profile missing from
		/// IoCardProfiles for this panel type is skipped without error.
		/// </summary>
		public virtual async Task ResetSettings()
		{
			// Reset the IoProfile - based on PanelType
			try
			{
				using (DNAFusionDbContext context = DNAFusion.DbContext())
				using (IoConfClient ioClient = GetClient<IoConfClient>())
				{
					String ioProfile = Device.GetDefaultIoProfile(PanelType);
					String secondIoProfile = Device.GetDefaultSecondIoProfile(PanelType);
					dboAxisController dbAxisController = context.dboAxisControllers.SingleOrDefault(p => p.UniqueKey == UniqueKey);

					if (dbAxisController != null)
					{
						dbAxisController.IoModuleProfileName = ioProfile;
						dbAxisController.SecondIoModuleProfileName = secondIoProfile;

						context.Save();
					}

					IoCardProfile profile = context.IoCardProfiles.FirstOrDefault(p => p.ProfileName == ioProfile && p.PanelType == (int)PanelType);

					if (profile != null)
					{
						var assignments = await DNAFusion.GetAssignments(profile);

						await ioClient.SetIoAssignment(assignments);
					}

					IoCardProfile secondProfile = context.IoCardProfiles.FirstOrDefault(p => p.ProfileName == secondIoProfile && p.PanelType == (int)PanelType);

					if (secondProfile != null)
					{
						IoAssignment[] secondAssignments = await DNAFusion.GetAssignments(secondProfile);

						await ioClient.SetIoAssignment(secondAssignments);
					}							
				}
			}
			catch (Exception exception)
			{
				OnError(exception);
			}
		}

		/// <summary>
		/// Connected is set only when the device passes the connectivity test after the download.
		/// Errors are logged, and Connected keeps its previous value.
		/// </summary>
		public async Task Download()
		{
			if (!IsAddressValid())
			{
				return;
			}

			EventViewerModel.LogInformation($"New Panel '{Name}': Downloading SD/Flash - Version {FirmwareVersion} - Required {MinimumFirmwareVersion}");

			try
			{
				await Concurrent.Execute(async () =>
				{
					// This controller already exists in the database
					using (DNAFusionDbContext context = DNAFusion.DbContext())
					using (SecurityClient securityClient = GetClient<SecurityClient>())
					using (DeviceClient deviceClient = GetClient<DeviceClient>())
					{
						try
						{
							// A network-interface failure is reported but does not stop the
							// settings download.
							await deviceClient.SetNetworkInterface();
						}
						catch (Exception exception)
						{
							OnError(exception);
						}

						await Download(context);
					}
				});

			    ErrorHandler.DisableEventHandlers();

				using (DeviceClient wrapper = GetClient<DeviceClient>())
				{
					if (!await wrapper.TestConnectivity())
					{
						return;
					}

					// The device's details, as the connected status reports them.
					GetDeviceInformationResponse information = await GetDeviceInformation(wrapper);
					Manufacturer = information.Manufacturer;
					Model = information.Model;
					FirmwareVersion = Version.TryParse(information.FirmwareVersion, out Version firmwareVersion) ? firmwareVersion : null;
					SerialNumber = information.SerialNumber;
					HardwareId = information.HardwareId;
				}

				Connected = true;
			}
			catch (Exception ex)
			{
				ex.LogException();
			}
		}

		/// <summary>
		/// Derived panels push their own settings here. The base implementation does nothing.
		/// </summary>
		protected virtual async Task Download(DNAFusionDbContext context)
		{

		}

		/// <summary>
		/// The client passed in, or the one created here, is disposed once the call returns. The
		/// same applies to the helpers below.
		/// </summary>
		protected async Task<String> GetDeviceUuid(DeviceClient wrapper = null)
		{
			using (wrapper = wrapper ?? CreateClient<DeviceClient>())
			{
				return await wrapper.GetDeviceUuid();
			}
		}

		protected async Task<GetDeviceInformationResponse> GetDeviceInfo(DeviceClient wrapper = null)
		{
			using (wrapper = wrapper ?? CreateClient<DeviceClient>())
			{
				return await wrapper.GetServiceDeviceInfo();
			}
		}

		protected async Task<Capabilities> GetCapabilities(DeviceClient wrapper = null, params CapabilityCategory[] categories)
		{
			using (wrapper = wrapper ?? CreateClient<DeviceClient>())
			{
				return await wrapper.GetCapabilities(categories);
			}
		}

#if REPEATS
		protected async Task<DeviceServiceCapabilities> GetServiceCapabilities(DeviceClient wrapper = null)
		{
			using (wrapper = wrapper ?? CreateClient<DeviceClient>())
			{
				return await wrapper.GetServiceCapabilities();
			}
		}
#endif

		protected async Task<IEnumerable<IoAssignment>> GetIoAssignment(IoConfClient wrapper = null)
		{
			using (wrapper = wrapper ?? CreateClient<IoConfClient>())
			{
				return await wrapper.GetIoAssignment();
			}
		}

		protected async Task<IEnumerable<IoAssignmentError>> SetIoAssignment(IoConfClient wrapper = null, params IoAssignment[] assignments)
		{
			using (wrapper = wrapper ?? CreateClient<IoConfClient>())
			{
				return await wrapper.SetIoAssignment(assignments);
			}
		}
	}
}
