// Stand-in for the TinyIoC container: written from its callers, it keeps one registered instance per
// type and hands it back when resolved.
using System;
using System.Collections.Concurrent;

namespace TinyIoC
{
    /// <summary>
    /// Raised when a type is resolved that nothing registered.
    /// </summary>
    public class TinyIoCResolutionException : Exception
    {
        public TinyIoCResolutionException(Type type)
            : base($"Unable to resolve type: {type.FullName}")
        {
        }
    }

    /// <summary>
    /// A container of registered instances, one per type.
    /// </summary>
    public sealed class TinyIoCContainer
    {
        private readonly ConcurrentDictionary<Type, object> _instances = new ConcurrentDictionary<Type, object>();

        /// <summary>
        /// The container shared by the whole process.
        /// </summary>
        public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

        /// <summary>
        /// Registers an instance as the one returned for <typeparamref name="RegisterType"/>; a later
        /// registration replaces it.
        /// </summary>
        public void Register<RegisterType>(RegisterType instance) where RegisterType : class
        {
            _instances[typeof(RegisterType)] = instance;
        }

        /// <summary>
        /// Returns the instance registered for <typeparamref name="ResolveType"/>.
        /// </summary>
        public ResolveType Resolve<ResolveType>() where ResolveType : class
        {
            if (_instances.TryGetValue(typeof(ResolveType), out var instance))
                return (ResolveType)instance;

            throw new TinyIoCResolutionException(typeof(ResolveType));
        }
    }
}
