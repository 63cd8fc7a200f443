using System;

namespace PrilaRio.dnaFusion.Axis
{
    internal static class ObjectExtensions
    {
        /// <summary>
        /// Applies the action to the object and returns it; a null object is returned as it is.
        /// </summary>
        public static T Set<T>(this T item, Action<T> action) where T : class
        {
            if (item != null)
                action(item);
            return item;
        }
    }
}
