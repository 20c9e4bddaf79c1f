namespace velveTo.Helper
{
    // FrmMain stops it when closing, but nothing in the program creates or starts one, so there is nothing to stop.
    class ProxyHelper
    {
        public void stopService()
        {
        }
    }
}
