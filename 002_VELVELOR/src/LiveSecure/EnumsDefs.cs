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
}
