// Stand-in for the NetInventory library's RegistryReader, which no registry serves here. It
// reads the values of a registry key on this machine, or through the remote registry on another.
namespace NetInventory
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading.Tasks;
    using Microsoft.Win32;

    public static class RegistryReader
    {
        private static readonly Dictionary<string, RegistryHive> Hives = new Dictionary<string, RegistryHive>(StringComparer.OrdinalIgnoreCase)
        {
            { "HKCU", RegistryHive.CurrentUser },
            { "HKLM", RegistryHive.LocalMachine },
            { "HKU", RegistryHive.Users },
            { "HKCR", RegistryHive.ClassesRoot }
        };

        /// <summary>
        /// Reads the values of keyPath ("HKCU\SOFTWARE\..."), or only the value valueName when it
        /// is not null. Each value read becomes one dictionary in values, with the single entry
        /// "ValueName" holding the value's name. values is null when the key is missing, holds no
        /// such value, or is not read within timeout milliseconds.
        /// </summary>
        public static void GetRegistryKey(string machineName, string keyPath, string valueName, int timeout, out ArrayList values)
        {
            int split = keyPath.IndexOf('\\');
            RegistryHive hive = Hives[keyPath.Substring(0, split)];
            Task<ArrayList> read = Task.Run(() =>
            {
                bool local = string.Equals(machineName, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)
                             || string.Equals(machineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
                using (RegistryKey root = local ? RegistryKey.OpenBaseKey(hive, RegistryView.Default) : RegistryKey.OpenRemoteBaseKey(hive, machineName))
                using (RegistryKey key = root.OpenSubKey(keyPath.Substring(split + 1)))
                {
                    if (key == null)
                    {
                        return null;
                    }
                    var found = new ArrayList();
                    foreach (string name in valueName == null ? key.GetValueNames() : new[] { valueName })
                    {
                        if (key.GetValue(name) != null)
                        {
                            found.Add(new Hashtable { { "ValueName", name } });
                        }
                    }
                    return found.Count > 0 ? found : null;
                }
            });
            values = read.Wait(timeout) ? read.Result : null;
        }
    }
}
