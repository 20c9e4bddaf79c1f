using Xunit;
using velveTo.Tests.Support;

namespace velveTo.Tests.Jobs
{
    public class SmokeTests
    {
        [Fact]
        public void MainWindowOpensOffline()
        {
            TestApp.StartServer();
            var frm = TestApp.OpenMain(true);
            Assert.True(TestApp.Ui(() => frm.Visible));
            TestApp.CloseMain();
        }
    }
}
