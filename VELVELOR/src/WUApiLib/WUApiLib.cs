/*
 * Declares the Windows Update Agent COM types the program drives, with warning 1591 for missing
 * XML comments turned off for the whole file. A search starts from an UpdateSession, whose
 * CreateUpdateSearcher gives an IUpdateSearcher. Its Search takes a criteria string and returns an
 * ISearchResult, whose Updates collection enumerates IUpdate items that are read by Title.
 * Settings start from AutomaticUpdates, whose Settings object exposes a NotificationLevel to read
 * or set and a Save call. Each object comes back as a runtime-callable wrapper over the agent's
 * IDispatch.
 */
#pragma warning disable 1591

namespace WUApiLib {
    
    
    /// <summary>
    /// The interfaces below list only the members the program calls, so they bind through
    /// IDispatch by DispId (the agent's wuapi.idl ids) rather than by vtable slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("673425BF-C082-4C7C-BDFD-569464B8E0CE")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(AutomaticUpdatesClass))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface AutomaticUpdates : IAutomaticUpdates {
    }
    
    /// <summary>
    /// Coclass supplying the CLSID that new AutomaticUpdates() activates through the interface's
    /// CoClass attribute; it has no members and no generated class interface, so it is reached only
    /// through that interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BFE18E9C-6D87-4450-B37C-E02F0B373803")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AutomaticUpdatesClass {
    }
    
    /// <summary>
    /// Shares IUpdateSession's GUID and adds nothing, so new UpdateSession() has a creatable type
    /// to name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("816858A4-260D-4260-933A-2585F1ABC76B")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(UpdateSessionClass))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface UpdateSession : IUpdateSession {
    }
    
    /// <summary>
    /// CLSID activated by new UpdateSession(); like AutomaticUpdatesClass it is empty and used only
    /// through its interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4CB43D7F-7EEE-4906-8698-60DA1C38F2FE")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class UpdateSessionClass {
    }
    
    /// <summary>
    /// TypeIdentifier marks this as an embedded interop type, so it counts as the same type as any
    /// other declaration with this GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("816858A4-260D-4260-933A-2585F1ABC76B")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUpdateSession {
        
        /// <summary>
        /// Asks the session for a searcher; the returned interface pointer is wrapped as an
        /// IUpdateSearcher, and a failing HRESULT surfaces as a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WUApiLib.IUpdateSearcher CreateUpdateSearcher();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D40CFF62-E08C-4498-941A-01E25F0FD33C")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISearchResult {
        
        /// <summary>
        /// Holds the updates matched by the Search that produced this result; walk it with foreach
        /// through IUpdateCollection's enumerator.
        /// </summary>
        WUApiLib.IUpdateCollection Updates {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// Inherits IEnumerable so that foreach works; items come back typed as object and must be cast
    /// to IUpdate.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("07F7438C-7709-4CA5-B518-91279288134E")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUpdateCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// DISPID_NEWENUM: the agent's IEnumVARIANT, wrapped as an IEnumerator of IUpdate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Exposes only Settings; AutomaticUpdates and this interface share a GUID, so either name
    /// reaches the same object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("673425BF-C082-4C7C-BDFD-569464B8E0CE")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAutomaticUpdates {
        
        /// <summary>
        /// Gives the settings object whose NotificationLevel and Save are used together: set the
        /// level, then call Save.
        /// </summary>
        WUApiLib.IAutomaticUpdatesSettings Settings {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// Edits made through the NotificationLevel setter stay on this object until Save applies them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2EE48F22-AF3C-405F-8970-F71BE12EE9A2")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAutomaticUpdatesSettings {
        
        WUApiLib.AutomaticUpdatesNotificationLevel NotificationLevel {
            // The getter and setter share one DispId; IDispatch tells them apart by invoke kind,
            // property get versus property put.
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A failing HRESULT from Save reaches the caller as a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void Save();
    }
    
    /// <summary>
    /// DispId 0 on Title is the IDispatch default member, mirrored on the .NET side by
    /// DefaultMember naming Title.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Title")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6A92B07A-D821-4682-B423-5C805022CC4D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUpdate {
        
        string Title {
            // The marshaler copies the BSTR returned by the agent into a managed string and frees
            // it.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8F45ABF1-F9AE-4B95-A933-F0F66E5056EA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUpdateSearcher {
        
        /// <summary>
        /// Runs a query in the agent's criteria syntax, passing the string in as a BSTR; if the
        /// agent rejects the criteria, the call fails with a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WUApiLib.ISearchResult Search([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string criteria);
        
        /// <summary>
        /// Chooses whether Search goes online; as with NotificationLevel, get and set share one
        /// DispId.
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
    /// TypeIdentifier, with a scope GUID and a type name, makes this embedded enum equivalent to
    /// the type library's enum; the values cross COM as plain integers, so the numbers below must
    /// match the agent's.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.AutomaticUpdatesNotificationLevel")]
    public enum AutomaticUpdatesNotificationLevel {
        
        /// <summary>
        /// Numbering starts at zero, so default(AutomaticUpdatesNotificationLevel) is
        /// aunlNotConfigured.
        /// </summary>
        aunlNotConfigured = 0,
        
        aunlDisabled = 1,
        
        aunlNotifyBeforeDownload = 2,
        
        aunlNotifyBeforeInstallation = 3,
        
        aunlScheduledInstallation = 4,
    }
}
#pragma warning restore 1591
