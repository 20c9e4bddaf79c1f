namespace velveTo.Enum
{
    /// <summary>
    /// Where a folder or bookmark stands against one store (one slot of its status array).
    /// </summary>
    public enum Syn_status
    {
        Synchronized,
        Need_New,
        Need_Update,
        Need_Delete,
        Deleted
    }

    /// <summary>
    /// Index of a store in the status array; slot 0 is the remote store.
    /// </summary>
    public enum Store_ID
    {
        IE = 1,
        Firefox = 2,
        Chrome = 3
    }

    public enum Browser_type
    {
        SysDefault,
        IE,
        Firefox,
        Chrome
    }

    public enum Msg_Send_Type
    {
        Enter,
        Ctrl_Enter,
        Ctrl_S
    }

    public enum SearchType
    {
        byContent,
        byTitle
    }

    /// <summary>
    /// What loaded notes are for: shown in the note list, or exported to a file.
    /// </summary>
    public enum DataUsage
    {
        display,
        export
    }

    public enum HotkeyAction
    {
        new_note,
        volume_mute,
        volume_up,
        volume_down
    }

    public enum DisconnectReason
    {
        OtherSiteLogin
    }
}
