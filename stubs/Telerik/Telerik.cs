// Stands in for the Telerik libraries (OpenAccess ORM and the WPF controls; commercial, not served).
// Only what the parts name: the OpenAccess [Transient] marker, ICopyable<T>, and the namespaces that
// files import without using a member of them (each holds one internal marker type so that the
// namespace exists for the compiler).
using System;

namespace Telerik.OpenAccess
{
    /// <summary>Marks a member that the object store does not keep.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class TransientAttribute : Attribute
    {
    }
}

namespace Telerik.OpenAccess.Query
{
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>An object that makes copies of itself and takes the values of another.</summary>
    public interface ICopyable<T>
    {
        T Copy();

        void CopyFrom(T other);
    }
}

namespace Telerik.Windows.Controls.ScheduleView
{
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.Windows.Data
{
    internal static class NamespaceMarker
    {
    }
}
