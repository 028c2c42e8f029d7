using Microsoft.Win32;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CardReaderHelpersGiveHexAndErrorTexts()
        {
            Assert.Equal("0A FF ", Common.FuncByteAsString(new byte[] { 0x0A, 0xFF }));
            Assert.Equal("Mifare: Authentication error.", Common.GetContactLessCardErrMsg(0x14));
            Assert.Equal("Undocumented Error.", Common.GetContactLessCardErrMsg(0x09));
        }

        [Fact]
        public void GetDefaultBrowserReadsTheQuotedCommand()
        {
            RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"HTTP\shell\open\command");
            object registered = key.GetValue("");
            key.SetValue("", "\"/opt/some browser/run\" \"%1\"");
            try
            {
                Assert.Equal("/opt/some browser/run", Common.GetDefaultBrowser());
            }
            finally
            {
                // Leaves the registry as the test found it.
                if (registered != null)
                    key.SetValue("", registered);
                key.Close();
                if (registered == null)
                    Registry.ClassesRoot.DeleteSubKey(@"HTTP\shell\open\command");
            }
        }
    }
}
