// Stand-in for the VTRegScan registry scanner library, which no registry serves here. AsyncScan
// walks a few registry places that name files (the Run keys, App Paths and SharedDLLs) in the
// background and reports each entry whose file no longer exists.
namespace VTRegScan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Microsoft.Win32;

    public enum RESULT_TYPE
    {
        Startup,
        AppPath,
        SharedDll
    }

    public class cLightning
    {
        public enum ROOT_KEY
        {
            HKEY_CURRENT_USER,
            HKEY_LOCAL_MACHINE
        }
    }

    /// <summary>
    /// One entry whose file is missing: where it stands, the value's name and data, and the kind
    /// of place.
    /// </summary>
    public class ScanData
    {
        public ScanData(cLightning.ROOT_KEY root, string key, string value, string data, RESULT_TYPE id)
        {
            Root = root;
            Key = key;
            Value = value;
            Data = data;
            Id = id;
        }

        public cLightning.ROOT_KEY Root { get; }
        public string Key { get; }
        public string Value { get; }
        public string Data { get; }
        public RESULT_TYPE Id { get; }
    }

    public class cRegScan
    {
        private const string CurrentVersion = @"SOFTWARE\Microsoft\Windows\CurrentVersion\";

        private static readonly (cLightning.ROOT_KEY Root, string Path, RESULT_TYPE Id)[] Places =
        {
            (cLightning.ROOT_KEY.HKEY_CURRENT_USER, CurrentVersion + "Run", RESULT_TYPE.Startup),
            (cLightning.ROOT_KEY.HKEY_LOCAL_MACHINE, CurrentVersion + "Run", RESULT_TYPE.Startup),
            (cLightning.ROOT_KEY.HKEY_LOCAL_MACHINE, CurrentVersion + "App Paths", RESULT_TYPE.AppPath),
            (cLightning.ROOT_KEY.HKEY_LOCAL_MACHINE, CurrentVersion + "SharedDLLs", RESULT_TYPE.SharedDll)
        };

        public List<ScanData> Data { get; } = new List<ScanData>();

        public event Action<string, string> CurrentPath;
        public event Action KeyCount;
        public event Action<string, string> LabelChange;
        public event Action<cLightning.ROOT_KEY, string, string, string, RESULT_TYPE> MatchItem;
        public event Action ProcessChange;
        public event RunWorkerCompletedEventHandler ProcessCompleted;
        public event Action ScanComplete;
        public event Action<int> ScanCount;
        public event Action<string> StatusChange;

        /// <summary>
        /// Starts the scan on a BackgroundWorker and returns at once; the events are raised from
        /// that worker, ScanComplete at the end of the walk and ProcessCompleted after it.
        /// </summary>
        public void AsyncScan()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, e) => Scan();
            worker.RunWorkerCompleted += (sender, e) => ProcessCompleted?.Invoke(this, e);
            worker.RunWorkerAsync();
        }

        private void Scan()
        {
            Data.Clear();
            StatusChange?.Invoke("Scanning");
            ScanCount?.Invoke(Places.Length);
            foreach (var place in Places)
            {
                LabelChange?.Invoke(place.Id.ToString(), place.Path);
                RegistryKey root = place.Root == cLightning.ROOT_KEY.HKEY_CURRENT_USER ? Registry.CurrentUser : Registry.LocalMachine;
                using (RegistryKey key = root.OpenSubKey(place.Path))
                {
                    if (place.Id != RESULT_TYPE.AppPath)
                    {
                        CheckValues(place.Root, place.Id, place.Path, key);
                    }
                    else if (key != null)
                    {
                        foreach (string name in key.GetSubKeyNames())
                        {
                            using (RegistryKey application = key.OpenSubKey(name))
                            {
                                CheckValues(place.Root, place.Id, place.Path + @"\" + name, application);
                            }
                        }
                    }
                }
                ProcessChange?.Invoke();
            }
            StatusChange?.Invoke("Scan complete");
            ScanComplete?.Invoke();
        }

        private void CheckValues(cLightning.ROOT_KEY root, RESULT_TYPE id, string path, RegistryKey key)
        {
            if (key == null)
            {
                return;
            }
            KeyCount?.Invoke();
            CurrentPath?.Invoke(root.ToString(), path);
            // An App Paths key names its program in the default value; SharedDLLs values are
            // named by their files; Run values hold a command line.
            foreach (string name in id == RESULT_TYPE.AppPath ? new[] { "" } : key.GetValueNames())
            {
                string data = Convert.ToString(key.GetValue(name));
                string file = id == RESULT_TYPE.SharedDll ? name : ProgramFile(data);
                if (Path.IsPathRooted(file) && !File.Exists(file))
                {
                    Data.Add(new ScanData(root, path, name, data, id));
                    MatchItem?.Invoke(root, path, name, data, id);
                }
            }
        }

        /// <summary>
        /// The file a command line starts: its quoted first part, else the text before any quote,
        /// each cut after ".exe" where it has one.
        /// </summary>
        private static string ProgramFile(string command)
        {
            string[] parts = Environment.ExpandEnvironmentVariables(command).Trim().Split('"');
            string file = parts[0].Length == 0 && parts.Length > 1 ? parts[1] : parts[0];
            int exe = file.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
            return exe < 0 ? file : file.Substring(0, exe + 4);
        }
    }
}
