/*
 * Connects an A9188 controller to status reporting, event sending and firmware upgrades. On
 * connection it marks the controller connected and checks for our secret profile. It then
 * refreshes the cached status entry keyed by the controller's unique key, and sends a connect
 * event followed by that status. BuildCommands registers UpgradeFirmware for UpgradeFirmware
 * commands. If such a command has no file, the handler picks the greatest A9188_*.bin in the
 * Firmware folder beside the assembly. The DelegateCommand properties are built lazily, and each
 * queues one command message through SendMessageToQueue.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PriteTia;
using PriteTia.Communication;
using PriteTia.Models;
using Microsoft.Win32;
using PrilaRio.Messages;
using Telerik.OpenAccess;
using Telerik.OpenAccess.Query;
using Telerik.Windows.Data;
using Command = PriteTia.Command;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// Messenger bound to an A1001 controller that is parameterised on this messenger type.
    /// Controller, the status cache, event and status sending, and message queuing all come from
    /// the base class.
    /// </summary>
    internal class A9188Messenger : BaseMessenger<A1001<A9188Messenger>>
    {
        public A9188Messenger(A1001<A9188Messenger> controller)
            : base(controller)
        {
        }

        /// <summary>
        /// Connected is set before the awaited profile check, so the flag is already true while the
        /// check is pending. Because the method is async void, the caller cannot await its
        /// completion.
        /// </summary>
        public override async void OnConnected()
        {
            Controller.Connected = true;

            // The profile result is awaited first so that HasOurProfile can be written into the
            // same cache update as the other fields.
            var hasOurProfile = await Controller.HasOurSecretProfile();
            // The cache entry key and Token are both the controller's unique key as a string. The
            // lambda overwrites every listed field with the controller's current values.
            var status = UpdateStatusCache(Controller.UniqueKey.ToString(),
                                           p =>
                                               {
                                                   p.Token = Controller.UniqueKey.ToString();
                                                   p.Type = StatusType.Connected;
                                                   p.Controller = Controller.UniqueKey;
                                                   p.Online = true;
                                                   p.Manufacturer = Controller.Manufacturer;
                                                   p.Model = Controller.Model;
                                                   p.FirmwareVersion = Controller.FirmwareVersion.ToString();
                                                   p.MinimumFirmwareVersion = Controller.MinimumFirmwareVersion.ToString();
                                                   p.SerialNumber = Controller.SerialNumber;
                                                   p.HardwareId = Controller.HardwareId;
                                                   p.HasOurProfile = hasOurProfile;
                                               });


            // send our connect event.
            SendEvents(new DNASendEvent(Controller)
                           {
                               Address = HardwareAddress(null),
                               EventDateTime = DateTime.Now,
                               HardwareDescription = Controller.Name,
                               EventIndex = 132
                           });
            // Status is sent after the connect event and uses the entry returned by the cache
            // update.
            SendStatus(status);
        }

        /// <summary>
        /// Calling base first keeps the base registrations before the firmware handler is added.
        /// </summary>
        protected override void BuildCommands()
        {
            base.BuildCommands();
            _messageHandler.Register<PriteTia.Command.UpgradeFirmware>(UpgradeFirmware);
        }

        /// <summary>
        /// If the controller is not connected, the command is only logged and nothing is sent. An
        /// empty Firmware value is replaced by a resolved path, and the caller's command object
        /// keeps that path afterwards.
        /// </summary>
        public async Task UpgradeFirmware(Command.UpgradeFirmware command)
        {
            if (!Controller.Connected)
            {
                SiSession.LogMessage("Not connected to panel, command not executed: {0}", command);
                return;
            }

            if (String.IsNullOrEmpty(command.Firmware))
            {
                // The Firmware folder is looked for next to the executing assembly. If no
                // directory can be derived, the method returns without an exception and without
                // upgrading.
                var dir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                if (dir == null) return;
                var firmwareDir = Path.Combine(dir, "Firmware");
                if (!Directory.Exists(firmwareDir))
                    throw new FileNotFoundException("No firmware is available to install (UpgradeFirmware)", firmwareDir);

                // Only files in the folder itself whose names match A9188_*.bin are considered,
                // and each one is wrapped in a Firmware object.
                var paths = Directory.GetFiles(firmwareDir, "A9188_*.bin");
                var firmwares = paths.Select(p => new Firmware(p)).ToArray();
                if (!firmwares.Any())
                    throw new FileNotFoundException("Unable to locate a valid firmware file in path (UpgradeFirmware)", firmwareDir);

                // Max relies on Firmware's own comparison to pick the greatest entry, and that
                // entry's Filename becomes the path to send.
                var maxVersion = firmwares.Max();
                command.Firmware = maxVersion.Filename;
            }

            // This check covers both an explicit path and a resolved one, so a chosen file that no
            // longer exists also throws FileNotFoundException.
            if (!File.Exists(command.Firmware) || String.IsNullOrEmpty(command.Firmware))
            {
                throw new FileNotFoundException("Firmware file not found (UpgradeFirmware)", command.Firmware);
            }
            // The path reaches the controller's upgrade request only after every check above has
            // passed.
            await Controller.SendUpgradeRequest(command.Firmware);
        }

        #region Command Properties

        /// <summary>
        /// Each backing field caches its DelegateCommand, so the getter creates the command once
        /// and returns the same instance on later reads.
        /// </summary>
        private DelegateCommand _setDateTimeCommand;

        /// <summary>
        /// Queues a SetDateTime command with no values set. Like every command here, it ignores the
        /// parameter p.
        /// </summary>
        public DelegateCommand SetDateTimeCommand
        {
            get
            {
                return _setDateTimeCommand ?? (_setDateTimeCommand = new DelegateCommand(p =>
                                                                                              {
                                                                                                  SendMessageToQueue(new Command.SetDateTime());
                                                                                              }));
            }
        }

        private DelegateCommand _resetCommand;

        /// <summary>
        /// A reset is sent as a Download command with Reset set to true, not as a separate command
        /// type.
        /// </summary>
        public DelegateCommand ResetCommand
        {
            get
            {
                return _resetCommand ?? (_resetCommand = new DelegateCommand(p =>
                                                                                 {
                                                                                     SendMessageToQueue(new Command.Download { Reset = true });
                                                                                 }));
            }

        }

        private DelegateCommand _connectCommand;

        public DelegateCommand ConnectCommand
        {
            get
            {
                return _connectCommand ?? (_connectCommand = new DelegateCommand(p =>
                                                                                     {
                                                                                         SendMessageToQueue(new Command.Connect());
                                                                                     }));
            }

        }

        private DelegateCommand _disconnectCommand;

        public DelegateCommand DisconnectCommand
        {
            get
            {
                return _disconnectCommand ?? (_disconnectCommand = new DelegateCommand(p =>
                                                                                           {
                                                                                               SendMessageToQueue(new Command.Disconnect());
                                                                                           }));
            }

        }

        private DelegateCommand _updatePanelCommand;

        public DelegateCommand UpdatePanelCommand
        {
            get
            {
                return _updatePanelCommand ?? (_updatePanelCommand = new DelegateCommand(p =>
                                                                                             {
                                                                                                 SendMessageToQueue(new Command.UpdatePanel());
                                                                                             }));
            }
        }

        private DelegateCommand _upgradeFirmwareCommand;

        /// <summary>
        /// Firmware is left empty, which makes the handler choose the greatest A9188_*.bin file
        /// from the Firmware folder.
        /// </summary>
        public DelegateCommand UpgradeFirmwareCommand
        {
            get
            {
                return _upgradeFirmwareCommand ?? (_upgradeFirmwareCommand = new DelegateCommand(p =>
                                                                                                     {
                                                                                                         SendMessageToQueue(new Command.UpgradeFirmware());
                                                                                                     }));
            }
        }

        private DelegateCommand _upgradeFirmwareManuallyCommand;

        /// <summary>
        /// ShowDialog returns a nullable bool, so only an explicit true queues an upgrade with the
        /// chosen path. Cancelling or closing the dialog queues nothing.
        /// </summary>
        public DelegateCommand UpgradeFirmwareManuallyCommand
        {
            get
            {
                return
                    _upgradeFirmwareManuallyCommand ??
                    (_upgradeFirmwareManuallyCommand = new DelegateCommand(p =>
                                                                               {
                                                                                   // The dialog filter limits the choice to files named
                                                                                   // A9188_*.bin.
                                                                                   var dlg = new OpenFileDialog
                                                                                                 {
                                                                                                     DefaultExt = ".bin",
                                                                                                     Filter = "A9188 Firmware (A9188_*.bin)|A9188_*.bin"
                                                                                                 };
                                                                                   var result = dlg.ShowDialog();
                                                                                   if (result == true)
                                                                                   {
                                                                                       SendMessageToQueue(new Command.UpgradeFirmware{Firmware = dlg.FileName});
                                                                                   }
                                                                               }));
            }

        }

        #endregion
    }
}
