using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace PrilaRio.Interfaces
{
    /// <summary>
    /// A cache of objects kept per type on this machine (statuses between connections).
    /// </summary>
    public interface ILocalCache
    {
        T Store<T>(T value) where T : class, new();

        T Store<T>(Expression<Func<T, bool>> predicate, Action<T> configure = null) where T : class, new();

        IEnumerable<T> Query<T>() where T : class, new();

        Task<IEnumerable<T>> LoadAllAsync<T>(Expression<Func<T, bool>> predicate = null) where T : class, new();

        void Remove<T>(params T[] objects) where T : class, new();
    }
}
