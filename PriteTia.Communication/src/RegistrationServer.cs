using Microsoft.Win32;

namespace PriteTia.Communication
{
    /// <summary>
    /// Looks up COM registrations in the registry.
    /// </summary>
    public static class RegistrationServer
    {
        /// <summary>
        /// A COM class is installed when its ProgID key under HKEY_CLASSES_ROOT names a class id.
        /// </summary>
        public static bool ObjectInstalled(string progId)
        {
            using (var key = Registry.ClassesRoot.OpenSubKey(progId + @"\CLSID"))
            {
                return key?.GetValue(null) != null;
            }
        }
    }
}
