/*
 * Dispatches messages to async handlers keyed by CLR type, with an optional Version stored per
 * type in a second dictionary. Register wraps a typed Handler<T> in an untyped delegate that casts
 * its argument back to T, and registering the same type again replaces the earlier handler.
 * Execute finds the handler either by Message.BodyType, passing Message.Params, or by the runtime
 * type of an IMessage. It does nothing when the message is null or no handler is registered.
 */
using PrilaRio.Messages;
using PrilaRio.Messaging.Specification;
using PrilaRio.Messages.Core.Notification;

using Gurock.SmartInspect;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrilaRio.dnaFusion.Axis
{
    #region MessageHandler

    /// <summary>
    /// Responsible for handling messages for concrete endpoint types
    /// </summary>
    internal class MessageHandler
    {
        #region Fields

        private delegate Task Handler(object val);
        private readonly ConcurrentDictionary<Type, Handler> _handlers = new ConcurrentDictionary<Type, Handler>();
        /// <summary>
        /// Kept apart from _handlers, so Unregister leaves a type's version in place and GetVersion
        /// still returns it.
        /// </summary>
        private readonly ConcurrentDictionary<Type, Version> _versions = new ConcurrentDictionary<Type, Version>();

        #endregion

        #region Public Methods

        public void Register<T>(Handler<T> handler) where T : IMessage
        {
            Handler wrapped = p => handler((T)p);

            Type type = typeof(T);
            if (_handlers.ContainsKey(type))
                _handlers[type] = wrapped;
            else
                _handlers.TryAdd(type, wrapped);
        }

        public void Register<T>(Handler<T> handler, Version version) where T : IMessage
        {
            Type type = typeof(T);

            if (version != null)
            {
                if (_versions.ContainsKey(type))
                    _versions[type] = version;
                else
                    _versions.TryAdd(type, version);
            }

            Handler wrapped = p => handler((T)p);

            if (_handlers.ContainsKey(type))
                _handlers[type] = wrapped;
            else
                _handlers.TryAdd(type, wrapped);
        }

        public void Register<T>(Handler<T> handler, string version) where T : IMessage
        {
            Version versionParsed;
            // An unparseable version, null included, registers the handler without touching
            // _versions, so any version stored earlier for T remains.
            if (Version.TryParse(version, out versionParsed))
            {
                Register(handler, versionParsed);
                return;
            }

            Register(handler);
        }

        public void Unregister<T>()
        {
            Handler handler;

            _handlers.TryRemove(typeof(T), out handler);
        }

        public async Task Execute(Message message)
        {
            if (message == null)
                return;

            Handler handler;
            if (!_handlers.TryGetValue(message.BodyType, out handler))
                return;

            // Params must be a T or null; otherwise the cast in the wrapper throws
            // InvalidCastException, which surfaces from this call.
            await handler(message.Params);
        }

        public async Task Execute(IMessage message)
        {
            if (message == null)
                return;

            Handler handler;
            // Lookup uses the exact runtime type, so an instance of a subclass of a registered
            // type finds no handler.
            if (!_handlers.TryGetValue(message.GetType(), out handler))
                return;

            await handler(message);
        }

        public Version GetVersion(Message message)
        {
            if (message == null)
                return null;

            Version version;
            if (!_versions.TryGetValue(message.BodyType, out version))
                return null;

            return version;
        }

        public Version GetVersion(IMessage message)
        {
            if (message == null)
                return null;

            Version version;
            if (!_versions.TryGetValue(message.GetType(), out version))
                return null;

            return version;
        }

        #endregion

        #region Handler

        public delegate Task Handler<in T>(T val);

        #endregion
    }

    #endregion
}
