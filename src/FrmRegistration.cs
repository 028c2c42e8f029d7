using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VisitorManagementSystem.DAL;

namespace VisitorManagementSystem
{
    /// <summary>
    /// Main window: registers visitors into the Access database.
    /// </summary>
    public partial class FrmRegistration : Form
    {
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
            MyAppSettings.RegModuleSettings = new RegModSettings();

            this.Text = MyAppSettings.RegModuleSettings.WinTitle;
            picTopLogo.Image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MyAppSettings.RegModuleSettings.TopLogo));

            Database.DBFileName = MyAppSettings.RegModuleSettings.dbName;
            Database.DBTableName = MyAppSettings.RegModuleSettings.dbTableName;
            Database.DBUsername = MyAppSettings.RegModuleSettings.dbUserName;
            Database.DBPassword = MyAppSettings.RegModuleSettings.dbPassword;

            // The first start creates the database with its table and stored procedures.
            if (File.Exists(Database.DBFileName) == false)
            {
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

                int participantID = participantDAL.DAL_AddParticipant(txtCompanyName.Text, txtFName.Text, txtLName.Text,
                    txtPosition.Text, txtTelNo.Text, txtEmailAdd.Text, txtLocation.Text, txtCompWebsite.Text);

                txtParticipantID.Text = participantID.ToString();
                Common.FuncShowInfoMsg("Participant registered.\r\nParticipant ID: " + participantID, "Register");
            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to register the participant.", ex.Message, "Register");
            }

            FuncRefreshList();
        }

        //------------------------------------------
        private void btnClear_Click(object sender, EventArgs e)
        //------------------------------------------
        {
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
            Common.OpenLink(MyAppSettings.RegModuleSettings.LogoLink);
        }
    }
}
