/*
 * Declares what callers read and set on a door controller, with no behaviour of its own: identity,
 * credentials and address, link state (Connected and Messenger are settable), encoding and
 * WS-Addressing choices, typed client lookup, and connect and download operations that return
 * Tasks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.Clients;

namespace PriteTia.Communication
{
    /// <summary>
    /// A network door controller as the clients, the event receivers and the controller's messenger see it.
    /// </summary>
    public interface IAxisController
    {
        Guid UniqueKey { get; }

        int Id { get; }

        string Name { get; }

        Uri Uri { get; }

        string Username { get; }

        string Password { get; }

        /// <summary>
        /// EventReceiver reads this after each new subscription; while it is false, a fresh
        /// subscription announces the controller as connected again.
        /// </summary>
        bool Connected { get; set; }

        bool NewPanelHasYetToConnect { get; set; }

        Version FirmwareVersion { get; }

        Dictionary<string, Guid> Peripherals { get; }

        MessageEncoding MessageEncoding { get; }

        bool UseWSAddressing { get; }

        IControllerMessenger Messenger { get; set; }

        TClient GetClient<TClient>() where TClient : class, IClient;

        TClient GetMtomClient<TClient>() where TClient : class, IClient;

        bool HasClient<TClient>() where TClient : class, IClient;

        void OnConnected();

        void OnDisconnected(int errroCode);

        Task Connect(bool reset, bool socketErrorSent = false, bool reloadSettings = false);

        void Disconnect();

        Task Download();

        Task ResetAndDownload();

        Task ResetSettings();

        Task DownloadTimeSchedules();

        Task SetDateTime();

        void UpdateBaseInfo();
    }
}
