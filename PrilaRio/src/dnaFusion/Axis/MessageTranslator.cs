using PriteTia.Communication.ServiceModel;

using System.Collections.Concurrent;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// Responsible for translating notification messages to dna send event contract 
    /// </summary>
    internal class MessageTranslator
    {
        internal delegate DNASendEvent Handler(NotificationMessage val);

        private readonly ConcurrentDictionary<string, Handler> _handlers = new ConcurrentDictionary<string, Handler>();

        /// <summary>
        /// Registers the specified XML path.
        /// </summary>
        /// <param name="xmlPath">The XML path.</param>
        /// <param name="handler">The handler.</param>
        public void Register(string xmlPath, Handler handler)
        {
            // A second registration for the same path is ignored and the first handler is kept,
            // unlike MessageHandler, which replaces.
            _handlers.TryAdd(xmlPath, handler);
        }

        /// <summary>
        /// Unregisters the specified XML path.
        /// </summary>
        /// <param name="xmlPath">The XML path.</param>
        public void Unregister(string xmlPath)
        {
            Handler handler;

            _handlers.TryRemove(xmlPath, out handler);
        }

        /// <summary>
        /// Translates the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>DNASendEvent.</returns>
        public DNASendEvent Translate(NotificationMessage message)
        {
            Handler handler;
            // A null return means no handler is registered for the path, so callers must treat
            // null as nothing to send.
            if (!_handlers.TryGetValue(message.XmlPath, out handler))
                return null;

            return handler(message);
        }
    }
 }
