namespace velveTo.MemEntity
{
    /// <summary>
    /// A message fetched from the service and kept until it is handled.
    /// </summary>
    public class LocalMessage
    {
        public obbeRa.Message _msg;
        /// <summary>
        /// Set once the user has been alerted (blink and sound) for this message.
        /// </summary>
        public bool _alarmed = false;

        public LocalMessage(obbeRa.Message msg)
        {
            _msg = msg;
        }
    }
}
