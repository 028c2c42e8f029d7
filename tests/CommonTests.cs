/*
 * Tests the static helpers in Common: hex text for card bytes, card error texts with their
 * fallback, and reading the default browser from the HTTP open command under HKEY_CLASSES_ROOT.
 * The browser test writes to the machine's real registry, so it keeps the value it found and puts
 * it back in finally. With the key gone, OpenLink shows a box, which Dialogs answers.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class CommonTests
    {
        private const string Command = @"HTTP\shell\open\command";

        [Fact]
        public void CardReaderHelpersGiveHexAndErrorTexts()
        {
            // Each byte becomes two uppercase hex digits and a space, so two bytes give "0A FF "
            // with the trailing space.
            Assert.Equal("0A FF ", Common.FuncByteAsString(new byte[] { 0x0A, 0xFF }));
            Assert.Equal("Mifare: Authentication error.", Common.GetContactLessCardErrMsg(0x14));
            // A code with no text of its own gets this fallback text.
            Assert.Equal("Undocumented Error.", Common.GetContactLessCardErrMsg(0x09));
        }

        [Fact]
        public void GetDefaultBrowserReadsTheCommandAndOpenLinkNeedsOne()
        {
            RegistryKey key = Registry.ClassesRoot.CreateSubKey(Command);
            object registered = key.GetValue("");
            try
            {
                // The quoted path is expected back without its quotes and without the "%1"
                // argument after it.
                key.SetValue("", "\"/opt/some browser/run\" \"%1\"");
                Assert.Equal("/opt/some browser/run", Common.GetDefaultBrowser());
                // An unquoted value with no arguments is expected back whole.
                key.SetValue("", "/opt/browser");
                Assert.Equal("/opt/browser", Common.GetDefaultBrowser());
                key.DeleteValue("");
                // With no default value, GetDefaultBrowser gives null.
                Assert.Null(Common.GetDefaultBrowser());

                Registry.ClassesRoot.DeleteSubKey(Command);
                // With no command key, OpenLink is expected to show exactly one box, titled "Open
                // Link".
                Assert.Equal(new[] { "Open Link" }, Dialogs.Answer(DialogResult.OK, () => Common.OpenLink("http://localhost/")));
            }
            finally
            {
                // Leaves the registry as the test found it.
                key.Close();
                key = Registry.ClassesRoot.CreateSubKey(Command);
                if (registered != null)
                    key.SetValue("", registered);
                key.Close();
                // The key is removed only if it had no default value before, since the test's
                // CreateSubKey may be what made it.
                if (registered == null)
                    Registry.ClassesRoot.DeleteSubKey(Command);
            }
        }
    }
}
