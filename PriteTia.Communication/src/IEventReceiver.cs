using System;
using System.Collections.Generic;
using PriteTia.Communication.ServiceModel;

namespace PriteTia.Communication
{
    /// <summary>
    /// Receives a controller's events while started and hands each batch to OnMessages.
    /// </summary>
    public interface IEventReceiver
    {
        event EventHandler<IEnumerable<NotificationMessage>> OnMessages;

        void Start();

        void Stop();
    }
}
