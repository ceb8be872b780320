namespace LiveSecure
{
    public enum EXCLUSION_ITEM_TYPE
    {
        FOLDER = 0,
        FILE = 1
    }

    /// <summary>
    /// Explicit numbers keep stored or cast values stable when entries are added.
    /// </summary>
    public enum SCAN_SCHEDULES
    {
        NONE = 0,
        DAILY = 1,
        WEEKLY = 2,
        BIWEEKLY = 3,
        MONTHLY = 4
    }

    /// <summary>
    /// The dwFlags of kernel32's MoveFileEx; the values are the Win32 MOVEFILE_* constants.
    /// </summary>
    [System.Flags]
    public enum MoveFileFlags : uint
    {
        MOVEFILE_REPLACE_EXISTING = 0x1,
        MOVEFILE_COPY_ALLOWED = 0x2,
        MOVEFILE_DELAY_UNTIL_REBOOT = 0x4,
        MOVEFILE_WRITE_THROUGH = 0x8,
        MOVEFILE_CREATE_HARDLINK = 0x10,
        MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x20
    }
}
