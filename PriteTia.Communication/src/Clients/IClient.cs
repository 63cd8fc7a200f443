/*
 * Defines a client contract that raises errors through an event and can be closed.
 */
namespace PriteTia.Communication.Clients
{
    using System;

    public interface IClient
    {
        event EventHandler<ErrorEventArgs> OnError;

        void Close();
    }
}
