/*
 * Tests the Exhibitor module through FrmRegistration. Each test runs in its own temporary folder,
 * which it makes the current directory, so the workbook is created there. Dispose restores the
 * directory, deletes the folder and resets IndexSettings, so a saved start answer does not carry
 * into other tests. Remember stores the start-question answer before a window is shown.
 * RegistrationTests uses it too.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class ExhibitorTests : IDisposable
    {
        /// <summary>
        /// Both start questions, the module choice and whether to remember it, carry this title.
        /// </summary>
        private const string Question = "Visitor Management System";
        private readonly string startDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh Guid folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ExhibitorTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(folder, true);
            // Without the reset, the module and remember flag saved by this test would stay stored
            // after it.
            new IndexSettings().Reset();
        }

        /// <summary>
        /// Saves the answer to the start question, as the program does.
        /// </summary>
        internal static void Remember(bool rememberMyAnswer, MyAppSettings.MyModule module)
        {
            IndexSettings settings = new IndexSettings();
            settings.rememberMyAnswer = rememberMyAnswer;
            settings.frmToShow = module;
            // Saved before the window is shown, because showing the window is what reads these
            // values.
            settings.Save();
        }

        [Fact]
        public void StartAsksForTheModuleUnlessTheAnswerIsRemembered()
        {
            // A stored module is still asked about when rememberMyAnswer is false.
            Remember(false, MyAppSettings.MyModule.Registration);
            using (FrmRegistration window = new FrmRegistration())
            {
                // No to the module (Exhibitor), No to remembering.
                Assert.Equal(new[] { Question, Question }, Dialogs.Answer(DialogResult.No, () => window.Show()));
                // Answering No to the module question gives the Exhibitor window.
                Assert.Equal(new ExhibitorModSettings().WinTitle, window.Text);
            }
            // The choice is stored even though the second No left remembering off.
            Assert.Equal(MyAppSettings.MyModule.Exhibitor, new IndexSettings().frmToShow);
            Assert.False(new IndexSettings().rememberMyAnswer);

            Remember(true, MyAppSettings.MyModule.Exhibitor);
            using (FrmRegistration window = new FrmRegistration())
            {
                // With the answer remembered, showing the window asks nothing.
                Assert.Empty(Dialogs.Answer(DialogResult.No, () => window.Show()));
                Assert.Equal(new ExhibitorModSettings().WinTitle, window.Text);
                // The Exhibitor window offers Save in place of Register.
                Assert.True(window.Controls["btnSave"].Visible);
                Assert.False(window.Controls["btnRegister"].Visible);
            }
        }

        [Fact]
        public void InquiriesAreSavedReadBackAndUpdatedInTheWorkbook()
        {
            Remember(true, MyAppSettings.MyModule.Exhibitor);
            using (FrmRegistration window = new FrmRegistration())
            {
                Dialogs.Answer(DialogResult.No, () => window.Show());
                Control id = window.Controls["txtParticipantID"];
                Control inquiry = window.Controls["txtInquiry"];
                // Focuses the ID box, sets it, then moves focus to the company box so that leaving
                // the ID box runs its lookup. Any question is answered Yes, and the titles shown
                // are returned.
                Func<string, string[]> enterId = value =>
                {
                    window.ActiveControl = id;
                    id.Text = value;
                    return Dialogs.Answer(DialogResult.Yes, () => window.ActiveControl = window.Controls["txtCompanyName"]).ToArray();
                };
                // Clicks Save, answering Yes to any question, and returns the titles shown.
                Func<string[]> save = () => Dialogs.Answer(DialogResult.Yes, () => ((Button)window.Controls["btnSave"]).PerformClick()).ToArray();

                // With no workbook yet, the ID asks to create it.
                Assert.Equal(new[] { "Create Database" }, enterId("7"));
                // Answering Yes creates ralnono.xls in the current directory, which is the test
                // folder.
                Assert.True(File.Exists(Path.Combine(folder, "ralnono.xls")));
                window.Controls["txtCompanyName"].Text = "Acme";
                inquiry.Text = "Brochure";
                Assert.Equal(new[] { "Save" }, save());

                // ID 7 now has a row, so nothing is asked and its inquiry is read back into the
                // box.
                Assert.Empty(enterId("7"));
                Assert.Equal("Brochure", inquiry.Text);
                inquiry.Text = "Price list";
                Assert.Equal(new[] { "Save" }, save());

                Assert.Empty(enterId("8"));
                // An ID with no row yet clears the inquiry box.
                Assert.Equal("", inquiry.Text);
                inquiry.Text = "Demo";
                Assert.Equal(new[] { "Save" }, save());

                // The update changed the first row rather than adding another.
                Assert.Empty(enterId("7"));
                Assert.Equal("Price list", inquiry.Text);
                Assert.Empty(enterId("8"));
                Assert.Equal("Demo", inquiry.Text);

                // An ID with no row is not updated, and the update says so.
                bool isUpdated = true;
                // The update is called directly for ID 9, which has no row. It shows one box and
                // gives false.
                Assert.Equal(new[] { "Save To Database" }, Dialogs.Answer(DialogResult.OK,
                    () => isUpdated = Database.UpdateDataExcel("9", "", "", "", "", "", "", "", "", "Demo")));
                Assert.False(isUpdated);
            }
        }
    }
}
