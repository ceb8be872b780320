using Microsoft.Win32;

namespace Util
{
    /// <summary>
    /// Stores the program's values as strings under HKEY_CURRENT_USER\Software\VELVELOR.
    /// </summary>
    public class RegistryManager
    {
        private const string KeyPath = @"Software\VELVELOR";

        public void Write(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Returns the stored string, or null when the key or the value is missing.
        /// </summary>
        public string Read(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}
