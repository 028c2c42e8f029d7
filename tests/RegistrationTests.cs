/*
 * Drives the Registration window from its constructor on. The window is shown once per test with
 * the Registration answer remembered, and the titles of any boxes from that start are kept in
 * shownAtStart. Register fills the form and clicks Register, answering the given result to every
 * box. Grid reads the participant list back, and Dispose closes the window before removing the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    /// <summary>
    /// The Registration module as a user drives it: each test starts the main window in a folder of
    /// its own, where the program keeps ralnono.mdb.
    /// </summary>
    public class RegistrationTests : IDisposable
    {
        private readonly string startDirectory = Environment.CurrentDirectory;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Field initializers run before the constructor body, so the window is built before the
        /// current directory changes. Only Show runs in the test folder.
        /// </summary>
        private readonly FrmRegistration window = new FrmRegistration();
        private readonly List<string> shownAtStart;

        public RegistrationTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            // With Registration remembered, the window starts without asking about the module.
            ExhibitorTests.Remember(true, MyAppSettings.MyModule.Registration);
            shownAtStart = Dialogs.Answer(DialogResult.No, () => window.Show());
        }

        public void Dispose()
        {
            // The window is disposed first, so it is closed before its folder is deleted.
            window.Dispose();
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(folder, true);
        }

        private DataGridView Grid
        {
            get { return (DataGridView)window.Controls["dgvParticipants"]; }
        }

        private List<string> Register(DialogResult answer, string company, string first, string last, string location)
        {
            window.Controls["txtCompanyName"].Text = company;
            window.Controls["txtFName"].Text = first;
            window.Controls["txtLName"].Text = last;
            // Position stays the same for every visitor. The tests tell visitors apart by
            // location.
            window.Controls["txtPosition"].Text = "Manager";
            window.Controls["txtLocation"].Text = location;
            return Dialogs.Answer(answer, () => ((Button)window.Controls["btnRegister"]).PerformClick());
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseWithAnEmptyList()
        {
            Assert.Empty(shownAtStart);
            Assert.Equal(new RegModSettings().WinTitle, window.Text);
            // Showing the window the first time creates ralnono.mdb in the test folder.
            Assert.True(File.Exists(Path.Combine(folder, "ralnono.mdb")));
            Assert.True(Grid.Columns.Contains("Participant_DateTimeRegistered"));
            Assert.Equal(0, Grid.Rows.Count);
        }

        [Fact]
        public void RegisteringGivesIncreasingIdsAndAsksBeforeADuplicate()
        {
            // The first visitor gets ID 1, and each later one the next number.
            Assert.Equal(new[] { "Register" }, Register(DialogResult.OK, "Acme", "Jane", "Doe", "Manila"));
            Assert.Equal("1", window.Controls["txtParticipantID"].Text);
            // Another location is another visitor: no question.
            Assert.Equal(new[] { "Register" }, Register(DialogResult.OK, "Acme", "Jane", "Doe", "Cebu"));
            Assert.Equal("2", window.Controls["txtParticipantID"].Text);

            // The same visitor again: the question, and No adds nothing.
            Assert.Equal(new[] { "Register" }, Register(DialogResult.No, "Acme", "Jane", "Doe", "Manila"));
            // Answering No to the duplicate question leaves the two earlier rows as they were.
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal("Cebu", Grid.Rows[1].Cells["Participant_Location"].Value);
            // The registration time comes back as a DateTime, not text.
            Assert.IsType<DateTime>(Grid.Rows[1].Cells["Participant_DateTimeRegistered"].Value);

            // A database error is shown, not left to crash the window.
            File.Delete(Path.Combine(folder, "ralnono.mdb"));
            // Contains lets the error box appear beside the Register box.
            Assert.Contains("Register", Register(DialogResult.OK, "Beta", "John", "Smith", "Cebu"));
        }
    }
}
