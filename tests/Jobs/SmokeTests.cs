using System.Windows.Forms;
using Xunit;
using velveTo.Tests.Support;

namespace velveTo.Tests.Jobs
{
    public class SmokeTests
    {
        [Fact]
        public void MainWindowOpensOnline()
        {
            TestApp.RegisterAndLogin(TestApp.NewUserName("smoke"), "pw123456");
            var frm = TestApp.OpenMain(false);
            TestApp.WaitIdle();
            Assert.True(TestApp.Ui(() => frm.Visible));
            Assert.Equal(4, TestApp.Ui(() => TestApp.Field<TabControl>("tabControl_main").TabCount));
            TestApp.CloseMain();
        }
    }
}
