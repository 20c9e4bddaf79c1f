namespace velveTo.DataEntity
{
    /// <summary>
    /// Message.type values; a chat message is type 4.
    /// </summary>
    public enum MsgType
    {
        Common = 4
    }
}
