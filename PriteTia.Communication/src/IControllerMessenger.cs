using System;
using System.Collections.Generic;
using System.Net.Sockets;
using PriteTia.Communication.ServiceModel;

namespace PriteTia.Communication
{
    /// <summary>
    /// Receives what happens on a controller's link: connecting, connected, disconnected, socket
    /// timeouts and the event messages the controller sends.
    /// </summary>
    public interface IControllerMessenger
    {
        void Connecting();

        void OnConnected();

        void OnDisconnected();

        void OnDisconnected(Exception ex);

        void OnDisconnected(int errorCode);

        void OnMessages(IEnumerable<NotificationMessage> messages);

        void OnSocketTimeout(SocketException exception);
    }
}
