/*
 * Links one panel controller to the message queues in both directions. Commands addressed to the
 * controller arrive through StartListening on a queue keyed by its UniqueKey. OnMessageReceived
 * tracks and firmware-checks each command, then _messageHandler dispatches it to the command
 * methods that BuildCommands registers. In the other direction, notifications from the panel pass
 * through OnMessages, where the topic handlers registered by BuildTranslations turn them into
 * DNASendEvent records that go out in batches. Connection changes rewrite the cached Status and
 * post an offline status to the "status" queue. StartListening must run before dead-letter
 * processing or ClearDeadLetter, since both read _queue, and StopListening, which Dispose(true)
 * reaches, cancels the listening and clears this controller's cached statuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using PriteTia;
using PriteTia.Communication;
using PriteTia.Communication.Schedule;
using PriteTia.Communication.ServiceModel;
using Gurock.SmartInspect;
using Newtonsoft.Json.Linq;
using PrilaRio.Interfaces;
using PrilaRio.Messages;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;
using TinyIoC;
using TinyMessenger;

namespace PrilaRio.dnaFusion.Axis
{
	internal abstract partial class BaseMessenger<T> : IControllerMessenger, IDisposable where T : IAxisController
	{
		/// <summary>
		/// SmartInspect session that every method of this class logs to; the constructor names it
		/// after the controller or after the caller's chosen name.
		/// </summary>
		protected readonly Session SiSession;

		public abstract void OnConnected();

		#region IDisposable

		//finalizer -> This class is (now) only recreated on each panel connection/disconnection.
		//Adding a tear-down isn't worth the effort/continued abuse of the GC.
		~BaseMessenger()
		{
			// With disposing false only the base no-op runs, so the finalizer never stops queues
			// or touches the cache.
			Dispose(false);
		}

		/// <summary>
		/// Set only after Dispose(true) completes, so a second Dispose call does nothing.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Created anew by each StartListening; its token stops both the queue listener and the
		/// five-minute dead-letter loop.
		/// </summary>
		private CancellationTokenSource _cancellationTokenSource;
		/// <summary>
		/// The inbound queue opened by StartListening; StopListening, ProcessDeadLetter and
		/// ClearDeadLetter depend on it, and the dead-letter queue name is built from its Address.
		/// </summary>
		protected IMessageQueue _queue;

		public void Dispose()
		{
			if (!_disposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
				_disposed = true;
			}
		}

		/// <summary>
		/// Derived types that override this should call the base method with true, or StopListening
		/// will not run.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				StopListening();
			}
		}

		#endregion

		/// <summary>
		/// Maps each command type to its handler method; it is filled by BuildCommands and used by
		/// Execute and ProcessMessageReceived.
		/// </summary>
		protected readonly MessageHandler _messageHandler = new MessageHandler();
		/// <summary>
		/// Maps notification topics to functions that build events; it is filled by
		/// BuildTranslations and used by OnMessages.
		/// </summary>
		protected readonly MessageTranslator _messageTranslator = new MessageTranslator();

		/// <summary>
		/// BuildCommands and BuildTranslations are virtual and run here, so a derived override runs
		/// before the derived constructor body and must not rely on state that body sets.
		/// </summary>
		protected BaseMessenger(T controller)
		{
			Controller = controller;
			// An unnamed controller gets a session named from its UniqueKey formatted with "b".
			SiSession = new Session(SiAuto.Si, string.IsNullOrEmpty(controller.Name) ? controller.UniqueKey.ToString("b") : controller.Name);
			BuildCommands();
			BuildTranslations();
		}

		protected BaseMessenger(T controller, string sessioName)
		{
			Controller = controller;
			SiSession = new Session(SiAuto.Si, sessioName);
			BuildCommands();
			BuildTranslations();
		}

		protected T Controller { get; private set; }

		#region IScheduleMessenger

		/// <summary>
		/// Each call creates its own outbound queue for this controller and sends one Message per
		/// command; a null or empty array sends nothing.
		/// </summary>
		public virtual void SendMessageToQueue(params IMessage[] messages)
		{
			if (messages == null || !messages.Any())
			{
				return;
			}
			var controllerQueue = MessageQueueFactory.CreateOutbound("controller", parameters: new object[] { Controller.UniqueKey });
			foreach (var m in messages)
			{
				controllerQueue.Send(new Message { Params = m });
			}
		}

		public virtual async Task Execute(IMessage message)
		{
			await _messageHandler.Execute(message);
		}
		/// <summary>
		/// Returns the statuses cached for this controller; when none are cached, it returns one
		/// offline Panel status whose token is the UniqueKey, and that placeholder is not written
		/// to the cache.
		/// </summary>
		public virtual async Task<IEnumerable<IStatus>> RetrieveStatus()
		{
			var localCache = TinyIoCContainer.Current.Resolve<ILocalCache>();
			var storedToken = await localCache.LoadAllAsync<Status>(p => p.Controller == Controller.UniqueKey);
			//If there isn't a stored token, generate a new token to be stored by the panel.
			if (!storedToken.Any())
			{
				return new[]
				{
					new Status
					{
						Token = Controller.UniqueKey.ToString(),
						Type = StatusType.Panel,
						Controller = Controller.UniqueKey,
						Online = false
					}
				};
			}
			return storedToken;
		}

		#endregion

		#region IControllerConnection

		/// <summary>
		/// Translates a burst of panel notifications into events and sends them in batches of at
		/// most 400; any exception is logged and not rethrown.
		/// </summary>
		public virtual void OnMessages(IEnumerable<NotificationMessage> messages)
		{
			SiSession.EnterMethod(Level.Debug, this, "OnMessages");
			try
			{
				try
				{
					// Materialised once, so a lazy sequence is not enumerated twice by the Length
					// and Any checks.
					var messageArray = messages as NotificationMessage[] ?? messages.ToArray();
					SiSession.LogInt(Level.Debug, "Messages", messageArray.Length);
					if (!messageArray.Any())
					{
						return;
					}

					// The index is taken after nulls are dropped, so batches are dense: for
					// example, 950 surviving events group by Index / 400 into keys 0, 1 and 2 of
					// 400, 400 and 150 items, which gives three SendEvents calls.
					var list = messageArray
						.Select(item => _messageTranslator.Translate(item).Set(p => p.Controller = Controller.UniqueKey.ToString()))
						.Where(sendEvent => sendEvent != null)
						.Select((p, i) => new { Item = p, Index = i })
						.GroupBy(p => p.Index / 400, p => p.Item)
						.ToList();

					SiSession.LogInt(Level.Debug, "Max Records to process at a time", 400);
					SiSession.LogInt(Level.Debug, "Batches", list.Count);
					foreach (var item in list)
					{
						SendEvents(item.ToArray());
					}
				}
				catch (Exception ex)
				{
					SiSession.LogException("OnMessages", ex);
				}
			}
			finally
			{
				SiSession.LeaveMethod(Level.Debug, this, "OnMessages");
			}
		}

		/// <summary>
		/// Unlike OnDisconnected, this leaves Controller.Connected true, so each timeout on a
		/// connected controller writes event 141 again and marks the cache offline again.
		/// </summary>
		public virtual void OnSocketTimeout(SocketException exception)
		{
			//don't write event if the device isn't flagged Connected.
			if (!Controller.Connected)
			{
				return;
			}
			SendEvents(new DNASendEvent(Controller)
			{
				Address = HardwareAddress(),
				EventDateTime = DateTime.Now,
				HardwareDescription = Controller.Name,
				EventIndex = 141,
				TransactionData = exception.Message
			});
			// Clears the hardware identity fields so that a stale model, firmware or serial is not
			// reported while the panel is offline.
			UpdateStatusCache(Controller.UniqueKey.ToString(), p =>
			{
				p.Token = Controller.UniqueKey.ToString();
				p.Type = StatusType.Panel;
				p.Controller = Controller.UniqueKey;
				p.Online = false;
				p.Manufacturer = null;
				p.Model = null;
				p.FirmwareVersion = null;
				p.SerialNumber = null;
				p.HardwareId = null;
			});
			SendStatus(new Status
			{
				Token = Controller.UniqueKey.ToString(),
				Type = StatusType.Panel,
				Controller = Controller.UniqueKey,
				Online = false
			});
		}

		/// <summary>
		/// Setting Connected to false first makes any later disconnect call return at the guard, so
		/// one loss of connection yields a single event 151 and status.
		/// </summary>
		public virtual void OnDisconnected()
		{
			//don't write event if the device isn't flagged Connected.
			if (!Controller.Connected)
			{
				return;
			}
			Controller.Connected = false;
			UpdateStatusCache(Controller.UniqueKey.ToString(), p =>
			{
				p.Token = Controller.UniqueKey.ToString();
				p.Type = StatusType.Panel;
				p.Controller = Controller.UniqueKey;
				p.Online = false;
				p.Manufacturer = null;
				p.Model = null;
				p.FirmwareVersion = null;
				p.SerialNumber = null;
				p.HardwareId = null;
			});
			SendEvents(new DNASendEvent(Controller)
			{
				Address = HardwareAddress(),
				EventDateTime = DateTime.Now,
				HardwareDescription = Controller.Name,
				EventIndex = 151
			});
			SendStatus(new Status
			{
				Token = Controller.UniqueKey.ToString(),
				Type = StatusType.Panel,
				Controller = Controller.UniqueKey,
				Online = false
			});
		}
		/// <summary>
		/// Same sequence as OnDisconnected(), but the exception message is carried in both the
		/// event's TransactionData and the status's Event.
		/// </summary>
		public virtual void OnDisconnected(Exception ex)
		{
			//don't write event if the device isn't flagged Connected.
			if (!Controller.Connected)
			{
				return;
			}
			Controller.Connected = false;
			UpdateStatusCache(Controller.UniqueKey.ToString(), p =>
			{
				p.Token = Controller.UniqueKey.ToString();
				p.Type = StatusType.Panel;
				p.Controller = Controller.UniqueKey;
				p.Online = false;
				p.Manufacturer = null;
				p.Model = null;
				p.FirmwareVersion = null;
				p.SerialNumber = null;
				p.HardwareId = null;
			});
			SendEvents(new DNASendEvent(Controller)
			{
				Address = HardwareAddress(),
				EventDateTime = DateTime.Now,
				HardwareDescription = Controller.Name,
				EventIndex = 151,
				TransactionData = ex.Message
			});
			SendStatus(new Status
			{
				Token = Controller.UniqueKey.ToString(),
				Type = StatusType.Panel,
				Controller = Controller.UniqueKey,
				Online = false,
				Event = ex.Message
			});
		}

		/// <summary>
		/// Same sequence again; the code is turned into text, for example errorCode 5 gives "RTSP
		/// Error Code: 5" in both the event and the status.
		/// </summary>
		public virtual void OnDisconnected(int errorCode)
		{
			//don't write event if the device isn't flagged Connected.
			if (!Controller.Connected)
			{
				return;
			}
			Controller.Connected = false;
			UpdateStatusCache(Controller.UniqueKey.ToString(), p =>
			{
				p.Token = Controller.UniqueKey.ToString();
				p.Type = StatusType.Panel;
				p.Controller = Controller.UniqueKey;
				p.Online = false;
				p.Manufacturer = null;
				p.Model = null;
				p.FirmwareVersion = null;
				p.SerialNumber = null;
				p.HardwareId = null;
			});

			var message = $"RTSP Error Code: {errorCode}";

			SendEvents(new DNASendEvent(Controller)
			{
				Address = HardwareAddress(),
				EventDateTime = DateTime.Now,
				HardwareDescription = Controller.Name,
				EventIndex = 151,
				TransactionData = message
			});
			SendStatus(new Status
			{
				Token = Controller.UniqueKey.ToString(),
				Type = StatusType.Panel,
				Controller = Controller.UniqueKey,
				Online = false,
				Event = message
			});
		}

		/// <summary>
		/// For Controller.Id 12 this gives "1.AX12"; the base ignores message, and the translation
		/// handlers append a suffix such as ".IO4".
		/// </summary>
		protected virtual string HardwareAddress(NotificationMessage message = null)
		{
			return $"1.AX{Controller.Id}";
		}

		/// <summary>
		/// A failure in DNASendEvent.SendEvent is logged and does not stop the in-process publish
		/// that follows.
		/// </summary>
		protected void SendEvents(params DNASendEvent[] events)
		{
			SiSession.EnterMethod(Level.Debug, this, "SendEvents");
			try
			{
				SiSession.LogInt(Level.Debug, "Events", events.Length);
				if (!events.Any())
				{
					return;
				}

				try
				{
					DNASendEvent.SendEvent(events);
				}
				catch (Exception ex)
				{
					SiSession.LogException(ex);
				}

				// The hub publish happens only in an interactive process; when
				// Environment.UserInteractive is false, events go only through
				// DNASendEvent.SendEvent.
				if (!Environment.UserInteractive) return;

				try
				{
					var messageHub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
					messageHub.Publish(new GenericTinyMessage<IEnumerable<DNASendEvent>>(this, events));
				}
				catch (Exception e)
				{
					SiSession.LogException(e);
				}
			}
			finally
			{
				SiSession.LeaveMethod(Level.Debug, this, "SendEvents");
			}
		}

		/// <summary>
		/// Sends all statuses as a single Message on a fresh "status" queue; send errors are logged
		/// and not thrown.
		/// </summary>
		protected void SendStatus(params IStatus[] statuses)
		{
			SiSession.EnterMethod(Level.Debug, this, "SendStatus");
			try
			{
				if (!statuses.Any())
				{
					return;
				}

				try
				{
					var statusQueue = MessageQueueFactory.CreateOutbound("status");
					statusQueue.Send(new Message { Params = statuses });
				}
				catch (Exception e)
				{
					SiSession.LogException(e);
				}
			}
			finally
			{
				SiSession.LeaveMethod(Level.Debug, this, "SendStatus");
			}
		}

		protected void SendCommandStatus(params MessageStatus[] statuses)
		{
			try
			{
				// Statuses with a negative Tag are dropped, so a command with Tag -1 never reports
				// progress; if all are dropped, nothing is sent.
				var messageStatus = statuses.Where(p => p.Tag > -1).ToArray();
				if (!messageStatus.Any())
				{
					return;
				}
				var statusQueue = MessageQueueFactory.CreateOutbound("status");
				statusQueue.Send(new Message { Params = messageStatus });
			}
			catch (Exception ex)
			{
				SiSession.LogException(ex);
			}
		}

		/// <summary>
		/// Stores or updates the cached Status matching this token and controller, applying
		/// setProperties, and fills in an empty Token; it returns null when the cache returns none
		/// or when anything throws.
		/// </summary>
		protected virtual Status UpdateStatusCache(string token, Action<Status> setProperties = null)
		{
			try
			{
				var localCache = TinyIoCContainer.Current.Resolve<ILocalCache>();
				var status = localCache.Store(p =>
					p.Token == token &&
					p.Controller != null &&
					Controller.UniqueKey == p.Controller, setProperties);
				if (status == null)
				{
					return null;
				}

				if (string.IsNullOrEmpty(status.Token))
				{
					status.Token = token;
				}
				return status;

			}
			catch (Exception ex)
			{
				SiSession.LogException(ex);
				return null;
			}
		}

		#endregion

		#region ITimeScheduleProcessor

		/// <summary>
		/// Starts listening for commands sent to this controller and periodically reprocesses the dead letter messages.
		/// </summary>
		public void StartListening()
		{
			// Each call replaces the token source without cancelling the old one, so
			// StartListening should run once per messenger.
			_cancellationTokenSource = new CancellationTokenSource();
			StartListening("controller");
		}


		/// <summary>
		/// Listens for messages on the specified message queue
		/// </summary>
		/// <param name="name"></param>
		/// <param name="pattern"></param>
		private void StartListening(string name, MessagePattern pattern = MessagePattern.PublishSubscribe)
		{
			// Listener and dead-letter loop share the same token, so one Cancel in StopListening
			// stops both.
			var cancellationToken = _cancellationTokenSource.Token;
			_queue = MessageQueueFactory.CreateInbound(name, pattern, parameters: new object[] { Controller.UniqueKey });
			_queue.Listen(OnMessageReceived, cancellationToken);

			//dead letter queue
			new Action(() => ProcessDeadLetter()).RepeatEvery(TimeSpan.FromMinutes(5), cancellationToken);
		}

		/// <summary>
		/// Stops listening for messages and removes the statuses stored for this controller
		/// </summary>
		public void StopListening()
		{
			// Either step is skipped if StartListening never ran, but the cached statuses are
			// still removed.
			if (_cancellationTokenSource != null)
				_cancellationTokenSource.Cancel();

			if (_queue != null)
				MessageQueueFactory.Delete(_queue);

			RemoveStoredStatus();
		}

		/// <summary>
		/// Processes commands sent specifically for this controller
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private async Task OnMessageReceived(Message message)
		{
			// Only IMessage parameters get a status and a firmware check here; the status is
			// created once, so a message retried from the dead-letter queue keeps its original
			// Started time.
			var msgV2 = message.Params as IMessage;
			if (msgV2 != null)
			{
				if (message.Status == null)
				{
					message.Status = new MessageStatus
					{
						Command = msgV2.ToString(),
						Params = message.Params,
						Controller = Controller.UniqueKey,
						Started = DateTime.Now,
						Station = msgV2.Station,
						Tag = msgV2.Tag
					};
					SendCommandStatus(message.Status);
				}

				// Skipped when the message opts out, when the panel's firmware is unknown, or when
				// the handler declares no minimum version.
				var versionCheck = message.Params as IMessageVersionCheck;
				if (versionCheck == null || !versionCheck.SkipVersionCheck)
				{
					//firmware has to be meet miniumum version requirements
					if (Controller.FirmwareVersion != null)
					{
						var minVersion = _messageHandler.GetVersion(message);
						if (minVersion != null)
						{
							if (Controller.FirmwareVersion.CompareTo(minVersion) < 0)
							{
								message.Status.Failed = true;
								message.Status.Stopped = DateTime.Now;
								message.Status.Message = $"Panel doesn't meet minimum firmware version requirement for {message.Status.Command} - ({Controller.FirmwareVersion} < {minVersion})";
								SiSession.LogMessage(message.Status.Message);

								// Falls back to the parent's failed-message handler; WillRetry
								// records whether that handler will try again.
								var failedMessageHandler = message.FailedMessageHandler() ?? message.Parent.FailedMessageHandler;
								if (failedMessageHandler != null)
								{
									message.Status.FailedMessageHandler = failedMessageHandler.ToString();
									message.Status.WillRetry = failedMessageHandler.WillRetry(message);
								}
								SendCommandStatus(message.Status);
								// Returns without throwing, so ProcessDeadLetter treats a message
								// rejected for firmware as handled and removes it from the
								// dead-letter queue.
								return;
							}
						}
					}
				}
			}

			try
			{
				// An expired message also comes back normally from ProcessMessageReceived, so it
				// is marked Successful with Expired set.
				await ProcessMessageReceived(message);
				message.Status.Successful = true;
				message.Status.Stopped = DateTime.Now;
				SendCommandStatus(message.Status);
			}
			catch (Exception ex)
			{
				// The status is sent before the rethrow, so the failure is reported even though
				// the caller sees the exception.
				message.Status.Failed = true;
				message.Status.Message = ex.Message;
				message.Status.Stopped = DateTime.Now;
				var failedMessageHandler = message.FailedMessageHandler() ?? message.Parent.FailedMessageHandler;
				if (failedMessageHandler != null)
				{
					message.Status.FailedMessageHandler = failedMessageHandler.ToString();
					message.Status.WillRetry = failedMessageHandler.WillRetry(message);
				}
				SendCommandStatus(message.Status);
				throw;
			}
		}

		/// <summary>
		/// Dumps every public property of the command at Verbose level, where reflection errors are
		/// swallowed, and then drops expired commands. Otherwise it runs the handler, and in an
		/// interactive process it also publishes a MessageLog with the outcome to the hub.
		/// </summary>
		private async Task ProcessMessageReceived(Message message)
		{
			SiSession.EnterMethod(Level.Verbose, this, "ProcessMessageReceived");
			var msgV2 = message.Params as IMessage;
			if (msgV2 != null)
			{
				try
				{
					SiSession.LogString(Level.Verbose, "Command", message.Status.Command);
					foreach (var item in msgV2.GetType().GetProperties())
					{
						var value = item.GetValue(msgV2, null);
						SiSession.LogString(Level.Verbose, item.Name, value == null ? "null" : value.ToString());
					}
				}
				catch (Exception)
				{
				}

				//check for expired messages
				if (msgV2.Expires.HasValue &&
					DateTime.Now > msgV2.Expires.Value)
				{
					SiSession.LogDateTime($"{message.MessageType} - Expired", msgV2.Expires.Value);
					SiSession.LeaveMethod(Level.Verbose, this, "ProcessMessageReceived");
					message.Status.Expired = true;
					return;
				}

				// In a non-interactive process the handler runs directly and no MessageLog is
				// built or published.
				if (!Environment.UserInteractive)
				{
					await _messageHandler.Execute(message);
					SiSession.LeaveMethod(Level.Verbose, this, "ProcessMessageReceived");
					return;
				}

				//messaging extensions
				var messageHub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
				var log = new MessageLog
				{
					Arrived = message.ArrivedTime,
					Command = message.BodyType.Name,
					Target = string.IsNullOrEmpty(Controller.Name) ? Controller.UniqueKey.ToString("B") : Controller.Name,
				};
				try
				{
					await _messageHandler.Execute(message);
					log.Processed = DateTime.Now;
					messageHub.Publish(new GenericTinyMessage<MessageLog>(this, log));
				}
				catch (Exception ex)
				{
					log.Error = ex.Message;
					log.Failed = true;
					messageHub.Publish(new GenericTinyMessage<MessageLog>(this, log));
					SiSession.LeaveMethod(Level.Verbose, this, "ProcessMessageReceived");
					throw;
				}
				SiSession.LeaveMethod(Level.Verbose, this, "ProcessMessageReceived");
			}
		}

		/// <summary>
		/// Loads the dead letter messages and re-attempts to process them.
		/// </summary>
		/// <returns></returns>
		public async Task ProcessDeadLetter()
		{
			// The dead-letter queue is named from the live queue address plus ".dead", and
			// ClearDeadLetter builds the same name.
			var queue = MessageQueueFactory.CreateDefault($"{_queue.Address}.dead", true);
			var messages = queue.GetAllMessages().ToArray();
			if (messages.Any())
			{
				SiSession.LogInt("Dead letter messages", messages.Length);
			}
			foreach (var message in messages)
			{
				// Checked before each message, so StopListening ends a pass midway through, not
				// only between passes.
				if (_cancellationTokenSource != null && _cancellationTokenSource.IsCancellationRequested)
				{
					break;
				}
				try
				{
					await OnMessageReceived(message);
					// A message is taken off the dead-letter queue only after OnMessageReceived
					// returns normally; a thrown exception leaves it there for the next pass five
					// minutes later.
					queue.ReceiveById(message.Id);
				}
				catch (Exception ex)
				{
					SiSession.LogException(ex);
				}
			}
		}

		/// <summary>
		/// Removes the statuses stored in the local cache for this controller
		/// </summary>
		/// <returns></returns>
		public async void RemoveStoredStatus()
		{
			// This is async void, so StopListening does not wait for the removal, and errors
			// inside are only logged.
			try
			{
				var localCache = TinyIoCContainer.Current.Resolve<ILocalCache>();
				var storedStatus = await localCache.LoadAllAsync<Status>(p => p.Controller == Controller.UniqueKey);
				if (storedStatus.Any())
				{
					localCache.Remove(storedStatus.ToArray());
				}
			}
			catch (Exception ex)
			{
				SiSession.LogException(ex);
			}
		}
		#endregion

		#region Controller commands

		/// <summary>
		/// Each command type maps to one handler, and derived messengers can override any of these
		/// handlers, since they are virtual.
		/// </summary>
		protected virtual void BuildCommands()
		{
			_messageHandler.Register<Command.Connect>(Connect);
			_messageHandler.Register<Command.ClearDeadLetter>(ClearDeadLetter);
			_messageHandler.Register<Command.Disconnect>(Disconnect);
			_messageHandler.Register<Command.Download>(Download);
			_messageHandler.Register<Command.DownloadTimeSchedules>(DownloadTimeSchedules);
			_messageHandler.Register<Command.ExecuteMethod>(ExecuteMethod);
			_messageHandler.Register<Command.LogConfiguration>(LogConfiguration);
			_messageHandler.Register<Command.Reconnect>(Reconnect);
			_messageHandler.Register<Command.ResetSettings>(ResetSettings);
			_messageHandler.Register<Command.SendStatus>(SendStatus);
			_messageHandler.Register<Command.SetDateTime>(SetDateTime);
			_messageHandler.Register<Command.UpdatePanel>(UpdatePanel);
		}

		/// <summary>
		/// Downloads a schedule
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		protected virtual async Task Download(Command.Download command)
		{
			// Commands are ignored, with a log entry, while the panel is offline; Reset selects a
			// full reset-and-download over a plain download.
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
				return;
			}
			if (command.Reset)
			{
				await Controller.ResetAndDownload();
			}
			else
			{
				await Controller.Download();
			}
		}

		/// <summary>
		/// Downloads a schedule
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private async Task DownloadTimeSchedules(Command.DownloadTimeSchedules command)
		{
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
				return;
			}
			await Controller.DownloadTimeSchedules();
		}

		/// <summary>
		/// Resets the settings for the panel
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		protected virtual async Task ResetSettings(Command.ResetSettings command)
		{
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
				return;
			}
			await Controller.ResetSettings();
		}

		protected virtual async Task Disconnect(Command.Disconnect command)
		{
			Controller.Disconnect();
		}

		protected virtual async Task Connect(Command.Connect command)
		{
			// Treated as new when the command asks for a reset or the panel has never connected;
			// the flag is cleared only if Connect finishes without throwing.
			var isNewController = command.Reset || Controller.NewPanelHasYetToConnect;
			await Controller.Connect(isNewController);
			Controller.NewPanelHasYetToConnect = false;
		}

		protected virtual async Task Reconnect(Command.Reconnect command)
		{
			// Only a connected panel is cycled. A failed disconnect is logged and the connect is
			// still attempted, and a failed connect is logged and not thrown, so the command still
			// reports success.
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Controller is not online, currently attempting to connect. Aborting command");
				return;
			}
			try
			{
				Controller.Disconnect();
			}
			catch (Exception ex)
			{
				SiSession.LogException("Error disconnecting from panel", ex);
			}
			try
			{
				var isNewController = command.Reset || Controller.NewPanelHasYetToConnect;
				await Controller.Connect(isNewController);
				Controller.NewPanelHasYetToConnect = false;
			}
			catch (Exception ex)
			{
				SiSession.LogException("Error connecting from panel", ex);
			}
		}

		/// <summary>
		/// Removes all messages in the DeadLetter messaging queue for the panel.
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		protected virtual async Task ClearDeadLetter(Command.ClearDeadLetter command)
		{
			// Needs StartListening to have set _queue, since the name comes from its Address.
			var queue = MessageQueueFactory.CreateDefault($"{_queue.Address}.dead", true);
			queue.Purge();
		}

		protected virtual async Task ExecuteMethod(Command.ExecuteMethod command)
		{

			// Looks for the method on this messenger first, then on the controller; if neither has
			// it, the command returns without error.
			var type = GetType();
			object obj = this;

			var method = FindMethod(type, command);
			if (method == null)
			{
				type = Controller.GetType();
				method = FindMethod(type, command);
				obj = Controller;
				if (method == null)
					return;
			}
			var parameters = method.GetParameters();
			// When Parameters is null the count checks are skipped and each parameter gets its
			// declared DefaultValue.
			if (command.Parameters != null)
			{
				if (command.Parameters.Length == 0 && parameters.Length > 0)
				{
					throw new Exception("Arguments count doesn't match");
				}
				if (command.Parameters.Length > 0 && (command.Parameters.Length != parameters.Length))
				{
					throw new Exception("Arguments count doesn't match");
				}
			}
			// The queue carries the parameters as plain values (a key as text, a mode as a number): each
			// is converted to its parameter's type; none given, the parameters' defaults. A method that
			// returns a task is awaited.
			var arguments = Arguments(parameters, command.Parameters);
			if (method.Invoke(obj, arguments) is Task task)
				await task;
		}

		/// <summary>
		/// Each non-null value goes through JToken.FromObject and ToObject into the parameter type
		/// at the same position, and a null value stays null. With a null value array, the
		/// parameters' default values are used instead.
		/// </summary>
		private static object[] Arguments(ParameterInfo[] parameters, object[] values) =>
			values?.Select((p, i) => p == null ? null : JToken.FromObject(p).ToObject(parameters[i].ParameterType)).ToArray()
				?? parameters.Select(p => p.DefaultValue).ToArray();

		/// <summary>
		/// The method of that name whose parameter count is the command's and whose parameters take the command's values (a
		/// name may have overloads), else the first of that count, else the first of that name.
		/// </summary>
		private static MethodInfo FindMethod(Type type, Command.ExecuteMethod command)
		{
			// Example: for Method "Reset" with Parameters null, counted keeps the zero-parameter
			// overloads of Reset, and the first of them is taken. If Reset has no zero-parameter
			// overload, the first Reset found is returned and ExecuteMethod passes its default
			// values.
			var methods = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod).Where(m => m.Name == command.Method).ToArray();
			var counted = methods.Where(m => m.GetParameters().Length == (command.Parameters?.Length ?? 0)).ToArray();
			return counted.FirstOrDefault(m => TakesValues(m.GetParameters(), command.Parameters)) ?? counted.FirstOrDefault() ?? methods.FirstOrDefault();
		}

		/// <summary>
		/// Trial conversion: only a JsonException counts as a mismatch, and any other exception
		/// propagates out of FindMethod.
		/// </summary>
		private static bool TakesValues(ParameterInfo[] parameters, object[] values)
		{
			try
			{
				Arguments(parameters, values);
				return true;
			}
			catch (Newtonsoft.Json.JsonException)
			{
				return false;
			}
		}

		protected virtual async Task LogConfiguration(Command.LogConfiguration command)
		{
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
				return;
			}
			var logConfig = new LogConfig();
			logConfig.Start(Controller);
		}

		protected virtual async Task SendStatus(Command.SendStatus command)
		{
			// With nothing cached, this sends the single offline placeholder from RetrieveStatus.
			var statuses = await RetrieveStatus();
			SendStatus(statuses.ToArray());
		}

		protected virtual async Task SetDateTime(Command.SetDateTime command)
		{
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
				return;
			}
			await Controller.SetDateTime();
		}

		protected virtual async Task UpdatePanel(Command.UpdatePanel command)
		{
			if (!Controller.Connected)
			{
				SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
				return;
			}
			Controller.UpdateBaseInfo();
		}

		#endregion

		#region Message Translation

		/// <summary>
		/// Each topic string maps to a function that turns a matching notification into one
		/// DNASendEvent, or into null to drop it.
		/// </summary>
		protected virtual void BuildTranslations()
		{
			//casings
			_messageTranslator.Register("Device/Casing/Open", DeviceCasingOpen);

			//io
			_messageTranslator.Register("Device/IO/Port", DeviceIOPort);
			_messageTranslator.Register("Device/IO/VirtualInput", DeviceIOVirtualInput);
			_messageTranslator.Register("Device/IO/VirtualPort", DeviceIOVirtualPort);

			//networks
			_messageTranslator.Register("Device/Network/Lost", DeviceNetworkLost);
			_messageTranslator.Register("Device/PeerConnection", DevicePeerConnection);

			//statuses
			_messageTranslator.Register("Device/Status/SystemReady", DeviceStatusSystemReader);

			//system
			_messageTranslator.Register("Device/SystemMessage/ActionFailed", DeviceSystemMessageActionFailed);

			//time schedules
			_messageTranslator.Register("Schedule/Interval", ScheduleInterval);
		}




		/// <summary>
		/// Missing properties stay null, so any "Open" value other than "0" yields event 6301, and
		/// the address is HardwareAddress plus "." and the casing name.
		/// </summary>
		private DNASendEvent DeviceCasingOpen(NotificationMessage message)
		{
			message.Properties.TryGetValue("Name", out var casingName);
			message.Properties.TryGetValue("Open", out var open);

			var value = message.XmlPath + ":" + open;

			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message) + "." + casingName,
				EventDateTime = message.TimeStamp,
				HardwareDescription = EventTranslator.GetDeviceCasingOpenName(open),
				TransactionData = value,
				EventIndex = open == "0" ? 6300 : 6301
			};

			return storeEvent;
		}

		private DNASendEvent DeviceIOPort(NotificationMessage message)
		{
			message.Properties.TryGetValue("state", out var state);
			message.Properties.TryGetValue("port", out var port);

			// Port "-1" becomes " (ANY)". A numeric port is shown one higher, so "3" becomes "4"
			// and the address ends ".IO4". A port that is not numeric, including a missing one,
			// drops the notification.
			if (port == "-1")
			{
				port = " (ANY)";
			}
			else if (int.TryParse(port, out var p))
			{
				port = (++p).ToString();
			}
			else
			{
				return null;
			}

			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message) + ".IO" + port,
				EventDateTime = message.TimeStamp,
				TransactionData = message.XmlPath + ":" + port + ":" + state,
				HardwareDescription = EventTranslator.GetDeviceIOPortName(port, state),
				EventIndex = state == "0" ? 6304 : 6305
			};

			// Peripherals is looked up with the adjusted port text, such as "4" or " (ANY)", not
			// with the raw value from the panel.
			if (!string.IsNullOrEmpty(port))
			{
				if (Controller.Peripherals.ContainsKey(port))
				{
					storeEvent.Token = Controller.Peripherals[port].ToString();
				}
			}
			return storeEvent;
		}

		/// <summary>
		/// Unlike DeviceIOPort, the port text is used unchanged in the address and the Peripherals
		/// lookup, and an "active" value other than "0" gives 6303.
		/// </summary>
		private DNASendEvent DeviceIOVirtualInput(NotificationMessage message)
		{
			message.Properties.TryGetValue("port", out var port);
			message.Properties.TryGetValue("active", out var active);
			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message) + ".VI" + port,
				EventDateTime = message.TimeStamp,
				TransactionData = message.XmlPath + ":" + port + ":" + active,
				HardwareDescription = EventTranslator.GetVirtualInputName(port, active),
				EventIndex = active == "0" ? 6302 : 6303
			};
			if (!string.IsNullOrEmpty(port))
			{
				if (Controller.Peripherals.ContainsKey(port))
				{
					storeEvent.Token = Controller.Peripherals[port].ToString();
				}
			}
			return storeEvent;
		}

		private DNASendEvent DeviceIOVirtualPort(NotificationMessage message)
		{
			message.Properties.TryGetValue("state", out var state);
			message.Properties.TryGetValue("port", out var port);

			// TransactionData holds the XML path and state only, without the port, and the Token
			// is set only when Peripherals contains the port.
			var value = message.XmlPath + ":" + state;

			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message) + ".VP" + port,
				EventDateTime = message.TimeStamp,
				TransactionData = value,
				HardwareDescription = EventTranslator.GetDeviceIOVirtualPortName(state),
				EventIndex = state == "0" ? 6306 : 6307
			};
			if (!string.IsNullOrEmpty(port))
			{
				if (Controller.Peripherals.ContainsKey(port))
				{
					storeEvent.Token = Controller.Peripherals[port].ToString();
				}
			}
			return storeEvent;
		}

		/// <summary>
		/// Uses the interface name as the description; a "lost" value other than "0", including a
		/// missing one, gives 6309.
		/// </summary>
		private DNASendEvent DeviceNetworkLost(NotificationMessage message)
		{
			message.Properties.TryGetValue("interface", out var interfaceValue);

			message.Properties.TryGetValue("lost", out var lost);
			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message),
				EventDateTime = message.TimeStamp,
				TransactionData = message.XmlPath + ":" + lost,
				HardwareDescription = interfaceValue,
				EventIndex = lost == "0" ? 6308 : 6309
			};
			return storeEvent;
		}

		/// <summary>
		/// Only the exact status "ConnectionLost" gives 6310, and every other status gives 6311.
		/// </summary>
		private DNASendEvent DevicePeerConnection(NotificationMessage message)
		{
			message.Properties.TryGetValue("Status", out var status);
			message.Properties.TryGetValue("Peer", out var peer);

			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message),
				EventDateTime = message.TimeStamp,
				TransactionData = EventTranslator.GetDevicePeerConnectionName(status, peer),
				HardwareDescription = peer,
				EventIndex = status == "ConnectionLost" ? 6310 : 6311
			};
			return storeEvent;
		}

		/// <summary>
		/// A "ready" value of "0" gives 6312, and anything else, including a missing value, gives
		/// 6313; no HardwareDescription is set.
		/// </summary>
		private DNASendEvent DeviceStatusSystemReader(NotificationMessage message)
		{
			message.Properties.TryGetValue("ready", out string ready);
			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message),
				EventDateTime = message.TimeStamp,
				TransactionData = message.XmlPath + ":" + ready,
				EventIndex = ready == "0" ? 6312 : 6313
			};
			return storeEvent;
		}

		/// <summary>
		/// Always event 6314, with the panel's description as the transaction data.
		/// </summary>
		private DNASendEvent DeviceSystemMessageActionFailed(NotificationMessage message)
		{
			message.Properties.TryGetValue("description", out var description);

			var storeEvent = new DNASendEvent(Controller)
			{
				Address = HardwareAddress(message),
				EventDateTime = message.TimeStamp,
				TransactionData = description,
				EventIndex = 6314
			};
			return storeEvent;
		}

		#endregion
	}
}
