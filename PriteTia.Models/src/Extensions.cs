using System;
using Gurock.SmartInspect;

namespace PriteTia.Extensions
{
    /// <summary>Helpers the models call on any object and on exceptions.</summary>
    public static class ObjectExtensions
    {
        /// <summary>The type's name without the generic arity, for example "A1001" for A1001`1.</summary>
        public static string GetTypeName(this object instance)
        {
            var name = instance.GetType().Name;
            var tick = name.IndexOf('`');
            return tick < 0 ? name : name.Substring(0, tick);
        }

        /// <summary>Logs the exception to the main log session.</summary>
        public static void LogException(this Exception exception)
        {
            SiAuto.Main.LogException(exception);
        }
    }
}

namespace PriteTia.Models
{
    using System.Collections.Generic;

    public static class CollectionExtensions
    {
        /// <summary>Adds the items, when there are any.</summary>
        public static void SafeAddRange<TItem>(this List<TItem> list, IEnumerable<TItem> items)
        {
            if (items != null)
                list.AddRange(items);
        }
    }

    public abstract partial class AxisControllerBase<T>
    {
        /// <summary>A failure that a step reports and gets past: it is logged.</summary>
        protected virtual void OnError(Exception exception)
        {
            SiSession.LogException(exception);
        }
    }
}
