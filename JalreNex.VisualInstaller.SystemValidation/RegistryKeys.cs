using Microsoft.Win32;

namespace JalreNex.VisualInstaller.SystemValidation
{
    internal static class RegistryKeys
    {
        // Opens the key only to see that it exists, and closes it again.
        internal static bool Exists(RegistryKey hive, string name)
        {
            using (RegistryKey key = hive.OpenSubKey(name))
            {
                return key != null;
            }
        }
    }
}
