/*
 * Builds one window that runs as either of two modules, chosen at load time. The Registration
 * module checks a visitor for duplicates, adds it through ParticipantDAL and lists every
 * participant in the grid. The Exhibitor module hides the grid and shows the inquiry box: leaving
 * the participant ID box reads the stored inquiry and records in m_isFound whether a row exists,
 * and Save then updates that row or inserts a new one. Both modules point the static Database
 * settings at their own store before any data call is made.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VisitorManagementSystem.DAL;

namespace VisitorManagementSystem
{
    /// <summary>
    /// Main window: the Registration module, which registers visitors into the Access database, or
    /// the Exhibitor module, which keeps their inquiries in the Excel workbook.
    /// </summary>
    public partial class FrmRegistration : Form
    {
        /// <summary>
        /// Link opened when the top logo is clicked; filled from whichever module's settings were
        /// loaded.
        /// </summary>
        private string m_logoLink;
        // Whether the workbook holds the participant ID that was last entered (Exhibitor module).
        private bool m_isFound;

        //------------------------------------------
        public FrmRegistration()
        //------------------------------------------
        {
            InitializeComponent();
        }

        //------------------------------------------
        private void FrmRegistration_Load(object sender, EventArgs e)
        //------------------------------------------
        {
            // Settings are built fresh on each load, so the module choice comes from what
            // IndexSettings provides at that moment.
            MyAppSettings.IndexModSettings = new IndexSettings();

            // The two questions are asked only while rememberMyAnswer is false; otherwise the
            // stored frmToShow picks the module directly.
            if (MyAppSettings.IndexModSettings.rememberMyAnswer == false)
            {
                if (MessageBox.Show("Open the Registration module?\r\n" +
                    "(No opens the Exhibitor module.)", "Visitor Management System",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MyAppSettings.IndexModSettings.frmToShow = MyAppSettings.MyModule.Registration;
                }
                else
                {
                    MyAppSettings.IndexModSettings.frmToShow = MyAppSettings.MyModule.Exhibitor;
                }

                // Answering Yes sets rememberMyAnswer to true before Save, so a later load that
                // reads it back skips both questions.
                MyAppSettings.IndexModSettings.rememberMyAnswer = (MessageBox.Show("Remember my answer?",
                    "Visitor Management System", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                MyAppSettings.IndexModSettings.Save();
            }

            if (MyAppSettings.IndexModSettings.frmToShow == MyAppSettings.MyModule.Exhibitor)
                FuncLoadExhibitorModule();
            else
                FuncLoadRegistrationModule();
        }

        //------------------------------------------
        private void FuncLoadExhibitorModule()
        //------------------------------------------
        {
            MyAppSettings.ExhibitorModSettings = new ExhibitorModSettings();

            this.Text = MyAppSettings.ExhibitorModSettings.WinTitle;
            // The logo path is resolved against the application folder, not the current working
            // directory.
            picTopLogo.Image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MyAppSettings.ExhibitorModSettings.TopLogo));
            m_logoLink = MyAppSettings.ExhibitorModSettings.LogoLink;

            // Only the workbook name and table are set here; the Access file name, user name and
            // password stay as they were.
            Database.dbNameExcel = MyAppSettings.ExhibitorModSettings.dbName;
            Database.DBTableName = MyAppSettings.ExhibitorModSettings.dbTableName;

            // The participant ID is typed here; leaving its box reads the inquiry kept for it.
            txtParticipantID.ReadOnly = false;
            // The Leave handler is attached only in this module; in the Registration module the ID
            // box stays read-only, as the designer set it.
            txtParticipantID.Leave += new EventHandler(txtParticipantID_Leave);
            lblInquiry.Visible = true;
            txtInquiry.Visible = true;
            btnRegister.Visible = false;
            btnSave.Visible = true;
            dgvParticipants.Visible = false;
            // The client height becomes the grid's top (390), which cuts the form off just below
            // the buttons, which end at 377.
            this.ClientSize = new Size(this.ClientSize.Width, dgvParticipants.Top);
        }

        //------------------------------------------
        private void FuncLoadRegistrationModule()
        //------------------------------------------
        {
            MyAppSettings.RegModuleSettings = new RegModSettings();

            this.Text = MyAppSettings.RegModuleSettings.WinTitle;
            picTopLogo.Image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MyAppSettings.RegModuleSettings.TopLogo));
            m_logoLink = MyAppSettings.RegModuleSettings.LogoLink;

            Database.DBFileName = MyAppSettings.RegModuleSettings.dbName;
            Database.DBTableName = MyAppSettings.RegModuleSettings.dbTableName;
            Database.DBUsername = MyAppSettings.RegModuleSettings.dbUserName;
            Database.DBPassword = MyAppSettings.RegModuleSettings.dbPassword;

            // The first start creates the database with its table and stored procedures.
            if (File.Exists(Database.DBFileName) == false)
            {
                // The stored procedures are created only when the database file was just made and
                // creation returned true; an existing file is used as it is.
                if (Database.CreateMSAccessDatabase(Database.DBFileName, Database.DBPassword) == true)
                {
                    Database.CreateMSAccessSP();
                }
            }

            FuncRefreshList();
        }

        //------------------------------------------
        private void FuncRefreshList()
        //------------------------------------------
        {
            try
            {
                // The grid binds to the first table of the returned DataSet; a failure shows an
                // error and leaves the previous data in place.
                dgvParticipants.DataSource = new ParticipantDAL().DAL_GetALLParticipants().Tables[0];
            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to read the participants.", ex.Message, "Participants");
            }
        }

        //------------------------------------------
        private void btnRegister_Click(object sender, EventArgs e)
        //------------------------------------------
        {
            ParticipantDAL participantDAL = new ParticipantDAL();

            try
            {
                // A duplicate is matched on company, first name, last name and location only, so
                // the same person with another phone or email still counts.
                if (participantDAL.DAL_CheckIfExistParticipant(txtCompanyName.Text, txtFName.Text, txtLName.Text, txtLocation.Text) == true)
                {
                    // Button2 (No) is the default button, so pressing Enter skips a duplicate.
                    if (MessageBox.Show("Participant already exist in the database.\r\n" +
                        "Continue registering?", "Register",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // The ID returned for the new row is written into the read-only ID box for the
                // visitor to see.
                int participantID = participantDAL.DAL_AddParticipant(txtCompanyName.Text, txtFName.Text, txtLName.Text,
                    txtPosition.Text, txtTelNo.Text, txtEmailAdd.Text, txtLocation.Text, txtCompWebsite.Text);

                txtParticipantID.Text = participantID.ToString();
                Common.FuncShowInfoMsg("Participant registered.\r\nParticipant ID: " + participantID, "Register");
            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to register the participant.", ex.Message, "Register");
            }

            // Runs after both success and a caught error, but not after the early return when a
            // duplicate is declined.
            FuncRefreshList();
        }

        //------------------------------------------
        private void txtParticipantID_Leave(object sender, EventArgs e)
        //------------------------------------------
        {
            string inquiry;

            // The result is kept for btnSave_Click, which uses it to choose between updating and
            // inserting.
            m_isFound = Database.ReadInquiryExcel(txtParticipantID.Text, out inquiry);
            txtInquiry.Text = inquiry;
        }

        //------------------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        //------------------------------------------
        {
            bool isSaved;

            // If the ID box was never left, m_isFound keeps its previous value (false at start),
            // so Save inserts.
            if (m_isFound == true)
            {
                isSaved = Database.UpdateDataExcel(txtParticipantID.Text, txtCompanyName.Text, txtFName.Text, txtLName.Text,
                    txtPosition.Text, txtTelNo.Text, txtEmailAdd.Text, txtLocation.Text, txtCompWebsite.Text, txtInquiry.Text);
            }
            else
            {
                isSaved = Database.InsertDataExcel(txtParticipantID.Text, txtCompanyName.Text, txtFName.Text, txtLName.Text,
                    txtPosition.Text, txtTelNo.Text, txtEmailAdd.Text, txtLocation.Text, txtCompWebsite.Text, txtInquiry.Text,
                    Database.dbNameExcel, true);
            }

            // Only success is reported here; when the Database call returns false, this method
            // shows nothing.
            if (isSaved == true)
                Common.FuncShowInfoMsg("Participant's inquiry saved.", "Save");
        }

        //------------------------------------------
        private void btnClear_Click(object sender, EventArgs e)
        //------------------------------------------
        {
            // Only direct children of the form are checked, and every text box is one, so the ID
            // and inquiry boxes are cleared too; m_isFound is not reset.
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                    control.Text = string.Empty;
            }
        }

        //------------------------------------------
        private void picTopLogo_Click(object sender, EventArgs e)
        //------------------------------------------
        {
            Common.OpenLink(m_logoLink);
        }
    }
}
