/*
 * An exception that carries the token of an item that could not be found.
 */
using System;

namespace PriteTia.Communication.Clients
{
    public class ItemNotFoundException : Exception
    {
        public ItemNotFoundException(string token)
        {
            Token = token;
        }

        public string Token { get; private set; }
    }
}
