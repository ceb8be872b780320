#pragma warning disable 1591

namespace WUApiLib {
    
    
    /// <summary>
    /// Embedded interop type: the GUID must match the Windows Update Agent interface, or casting
    /// the COM object to it fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("673425BF-C082-4C7C-BDFD-569464B8E0CE")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAutomaticUpdates {
        
        WUApiLib.IAutomaticUpdatesSettings Settings {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2EE48F22-AF3C-405F-8970-F71BE12EE9A2")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IAutomaticUpdatesSettings {
        
        /// <summary>
        /// Writing this changes only the in-memory settings object; call Save to apply it.
        /// </summary>
        WUApiLib.AutomaticUpdatesNotificationLevel NotificationLevel {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void Save();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Title")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6A92B07A-D821-4682-B423-5C805022CC4D")]
    public interface IUpdate {
        
        string Title {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8F45ABF1-F9AE-4B95-A933-F0F66E5056EA")]
    public interface IUpdateSearcher {
        
        /// <summary>
        /// The criteria string is passed as a BSTR to the agent; a malformed query makes the COM
        /// call throw instead of returning an empty result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WUApiLib.ISearchResult Search([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string criteria);
        
        /// <summary>
        /// Set before Search to choose between querying the update service and using only locally
        /// cached data.
        /// </summary>
        bool Online {
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Values mirror the Windows Update Agent's numeric notification levels, so entries must not be
    /// renumbered or reordered.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.AutomaticUpdatesNotificationLevel")]
    public enum AutomaticUpdatesNotificationLevel {
        
        aunlNotConfigured = 0,
        
        aunlDisabled = 1,
        
        aunlNotifyBeforeDownload = 2,
        
        aunlNotifyBeforeInstallation = 3,
        
        aunlScheduledInstallation = 4,
    }
}
#pragma warning restore 1591
