namespace VisitorManagementSystem
{
    partial class FrmRegistration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picTopLogo = new System.Windows.Forms.PictureBox();
            this.lblParticipantID = new System.Windows.Forms.Label();
            this.txtParticipantID = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.lblTelNo = new System.Windows.Forms.Label();
            this.txtTelNo = new System.Windows.Forms.TextBox();
            this.lblEmailAdd = new System.Windows.Forms.Label();
            this.txtEmailAdd = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblCompWebsite = new System.Windows.Forms.Label();
            this.txtCompWebsite = new System.Windows.Forms.TextBox();
            this.lblInquiry = new System.Windows.Forms.Label();
            this.txtInquiry = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.dgvParticipants = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.picTopLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParticipants)).BeginInit();
            this.SuspendLayout();
            //
            // picTopLogo
            //
            this.picTopLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTopLogo.Location = new System.Drawing.Point(0, 0);
            this.picTopLogo.Name = "picTopLogo";
            this.picTopLogo.Size = new System.Drawing.Size(760, 80);
            this.picTopLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTopLogo.Click += new System.EventHandler(this.picTopLogo_Click);
            //
            // lblParticipantID
            //
            this.lblParticipantID.AutoSize = true;
            this.lblParticipantID.Location = new System.Drawing.Point(12, 103);
            this.lblParticipantID.Name = "lblParticipantID";
            this.lblParticipantID.Text = "Participant ID:";
            //
            // txtParticipantID
            //
            this.txtParticipantID.Location = new System.Drawing.Point(130, 100);
            this.txtParticipantID.Name = "txtParticipantID";
            this.txtParticipantID.Size = new System.Drawing.Size(300, 20);
            this.txtParticipantID.TabIndex = 0;
            //
            // lblCompanyName
            //
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(12, 131);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Text = "Company Name:";
            //
            // txtCompanyName
            //
            this.txtCompanyName.Location = new System.Drawing.Point(130, 128);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(300, 20);
            this.txtCompanyName.TabIndex = 1;
            //
            // lblFName
            //
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new System.Drawing.Point(12, 159);
            this.lblFName.Name = "lblFName";
            this.lblFName.Text = "First Name:";
            //
            // txtFName
            //
            this.txtFName.Location = new System.Drawing.Point(130, 156);
            this.txtFName.Name = "txtFName";
            this.txtFName.Size = new System.Drawing.Size(300, 20);
            this.txtFName.TabIndex = 2;
            //
            // lblLName
            //
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new System.Drawing.Point(12, 187);
            this.lblLName.Name = "lblLName";
            this.lblLName.Text = "Last Name:";
            //
            // txtLName
            //
            this.txtLName.Location = new System.Drawing.Point(130, 184);
            this.txtLName.Name = "txtLName";
            this.txtLName.Size = new System.Drawing.Size(300, 20);
            this.txtLName.TabIndex = 3;
            //
            // lblPosition
            //
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(12, 215);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Text = "Position:";
            //
            // txtPosition
            //
            this.txtPosition.Location = new System.Drawing.Point(130, 212);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(300, 20);
            this.txtPosition.TabIndex = 4;
            //
            // lblTelNo
            //
            this.lblTelNo.AutoSize = true;
            this.lblTelNo.Location = new System.Drawing.Point(12, 243);
            this.lblTelNo.Name = "lblTelNo";
            this.lblTelNo.Text = "Telephone No.:";
            //
            // txtTelNo
            //
            this.txtTelNo.Location = new System.Drawing.Point(130, 240);
            this.txtTelNo.Name = "txtTelNo";
            this.txtTelNo.Size = new System.Drawing.Size(300, 20);
            this.txtTelNo.TabIndex = 5;
            //
            // lblEmailAdd
            //
            this.lblEmailAdd.AutoSize = true;
            this.lblEmailAdd.Location = new System.Drawing.Point(12, 271);
            this.lblEmailAdd.Name = "lblEmailAdd";
            this.lblEmailAdd.Text = "Email Address:";
            //
            // txtEmailAdd
            //
            this.txtEmailAdd.Location = new System.Drawing.Point(130, 268);
            this.txtEmailAdd.Name = "txtEmailAdd";
            this.txtEmailAdd.Size = new System.Drawing.Size(300, 20);
            this.txtEmailAdd.TabIndex = 6;
            //
            // lblLocation
            //
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 299);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Text = "Location:";
            //
            // txtLocation
            //
            this.txtLocation.Location = new System.Drawing.Point(130, 296);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(300, 20);
            this.txtLocation.TabIndex = 7;
            //
            // lblCompWebsite
            //
            this.lblCompWebsite.AutoSize = true;
            this.lblCompWebsite.Location = new System.Drawing.Point(12, 327);
            this.lblCompWebsite.Name = "lblCompWebsite";
            this.lblCompWebsite.Text = "Company Website:";
            //
            // txtCompWebsite
            //
            this.txtCompWebsite.Location = new System.Drawing.Point(130, 324);
            this.txtCompWebsite.Name = "txtCompWebsite";
            this.txtCompWebsite.Size = new System.Drawing.Size(300, 20);
            this.txtCompWebsite.TabIndex = 8;
            this.txtParticipantID.ReadOnly = true;
            //
            // lblInquiry
            //
            this.lblInquiry.AutoSize = true;
            this.lblInquiry.Location = new System.Drawing.Point(450, 103);
            this.lblInquiry.Name = "lblInquiry";
            this.lblInquiry.Text = "Inquiry:";
            this.lblInquiry.Visible = false;
            //
            // txtInquiry
            //
            this.txtInquiry.Location = new System.Drawing.Point(450, 128);
            this.txtInquiry.Multiline = true;
            this.txtInquiry.Name = "txtInquiry";
            this.txtInquiry.Size = new System.Drawing.Size(298, 216);
            this.txtInquiry.TabIndex = 9;
            this.txtInquiry.Visible = false;
            //
            // btnRegister
            //
            this.btnRegister.Location = new System.Drawing.Point(130, 352);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(90, 25);
            this.btnRegister.TabIndex = 10;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(130, 352);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnClear
            //
            this.btnClear.Location = new System.Drawing.Point(340, 352);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 25);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            //
            // dgvParticipants
            //
            this.dgvParticipants.AllowUserToAddRows = false;
            this.dgvParticipants.Location = new System.Drawing.Point(12, 390);
            this.dgvParticipants.Name = "dgvParticipants";
            this.dgvParticipants.ReadOnly = true;
            this.dgvParticipants.Size = new System.Drawing.Size(736, 198);
            this.dgvParticipants.TabIndex = 13;
            //
            // FrmRegistration
            //
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.picTopLogo);
            this.Controls.Add(this.lblParticipantID);
            this.Controls.Add(this.txtParticipantID);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblFName);
            this.Controls.Add(this.txtFName);
            this.Controls.Add(this.lblLName);
            this.Controls.Add(this.txtLName);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.lblTelNo);
            this.Controls.Add(this.txtTelNo);
            this.Controls.Add(this.lblEmailAdd);
            this.Controls.Add(this.txtEmailAdd);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblCompWebsite);
            this.Controls.Add(this.txtCompWebsite);
            this.Controls.Add(this.lblInquiry);
            this.Controls.Add(this.txtInquiry);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.dgvParticipants);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmRegistration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTopLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParticipants)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picTopLogo;
        private System.Windows.Forms.Label lblParticipantID;
        private System.Windows.Forms.TextBox txtParticipantID;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblFName;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.Label lblLName;
        private System.Windows.Forms.TextBox txtLName;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Label lblTelNo;
        private System.Windows.Forms.TextBox txtTelNo;
        private System.Windows.Forms.Label lblEmailAdd;
        private System.Windows.Forms.TextBox txtEmailAdd;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblCompWebsite;
        private System.Windows.Forms.TextBox txtCompWebsite;
        private System.Windows.Forms.Label lblInquiry;
        private System.Windows.Forms.TextBox txtInquiry;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.DataGridView dgvParticipants;
    }
}
