/*
 * Keeps objects in memory in one thread-safe list per type, and creates each list on first use.
 * Every public method reaches its list through Collection<T>, so Store, Query, LoadAllAsync and
 * Remove calls with the same T share one list. Store adds an object only when no stored object
 * Equals it. The predicate overload finds or creates an object, configures it, then stores it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using PrilaRio.Interfaces;

namespace PrilaRio.LocalCache
{
    internal class MemCache : ILocalCache, IDisposable
    {
        #region Declarations

        /// <summary>
        /// Keyed by the compile-time T of each call, so an object stored as its base type goes into
        /// the base type's list.
        /// </summary>
        private readonly ConcurrentDictionary<Type, SynchronizedCollection<object>> _storeage;
        private bool _disposed;

        #endregion

        #region Construction & Destruction

        public MemCache()
        {
            _storeage = new ConcurrentDictionary<Type, SynchronizedCollection<object>>();
        }

        #endregion

        #region Private Methods

        private SynchronizedCollection<object> Collection<T>()
        {
            Type storeageType = typeof(T);
            SynchronizedCollection<object> result;
            if (!_storeage.TryGetValue(storeageType, out result))
            {
                result = new SynchronizedCollection<object>();
                // Returns false only when another thread registered this type after the lookup
                // above; that thread's collection is then used.
                if (!_storeage.TryAdd(storeageType, result))
                {
                    result = _storeage[storeageType];
                }
            }
            return result;
        }

        #endregion

        #region IDAOSystem+<LOCAL> Interface Methods

        public T Store<T>(T value) where T : class, new()
        {
            SynchronizedCollection<object> collection = Collection<T>();

            // Duplicates are judged by Equals, so with reference equality two distinct but
            // equal-looking instances are both kept.
            if (!collection.Any(p => p.Equals(value)))
            {
                collection.Add(value);
            }

            return value;
        }

        public T Store<T>(Expression<Func<T, bool>> predicate, Action<T> configure = null) where T : class, new()
        {
            // Check Cache for existing version
            T foundResult = Query<T>().FirstOrDefault(predicate.Compile());
            if (foundResult == null)
            {
                foundResult = new T();
            }

            // Configure what we found or know
            T result = foundResult;
            if (configure != null)
            {
                configure(result);
            }

            // Store Changes back to Cache
            Store(result);

            return result;
        }

        public IEnumerable<T> Query<T>() where T : class, new()
        {
            SynchronizedCollection<object> collection = Collection<T>();
            // Cast is lazy, so enumeration reads the live list and reflects later Store or Remove
            // calls.
            IEnumerable<T> result = collection.Cast<T>();
            return result;
        }

        public async Task<IEnumerable<T>> LoadAllAsync<T>(Expression<Func<T, bool>> predicate = null) where T : class, new()
        {
            SynchronizedCollection<object> collection = Collection<T>();
            
            if (predicate == null)
            {
                return collection.Cast<T>();
            }

            return collection.Cast<T>().AsQueryable().Where(predicate);
        }

        public void Remove<T>(params T[] objects) where T : class, new()
        {
            SynchronizedCollection<object> store = Collection<T>();
            // Items not present by Equals are skipped, and an empty array removes nothing.
            foreach (T o in objects.Where(item => store.Any(p => p.Equals(item))))
            {
                store.Remove(o);
            }
        }

        #endregion

        #region Destructors

        ~MemCache()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!_disposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                _disposed = true;
            }
        }

        private void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
