/*
 * Starts the registration form only when no other process holds the named mutex, so one copy runs
 * at a time; a later copy shows a notice and returns.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace VisitorManagementSystem
{
    static class Program
    {
        //------------------------------------------
        const string m_myuniqueID = "050524";
        //------------------------------------------
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        //------------------------------------------
        static void Main()
        //------------------------------------------
        {
            bool isOk;
            // isOk is true only when this call created the named mutex, and the using block keeps
            // it held until Application.Run returns, so later launches find it taken.
            using (Mutex mutex = new Mutex(true, m_myuniqueID, out isOk))
            {
                if (isOk)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmRegistration());
                }
                else
                {
                    MessageBox.Show("Another instance of this application is already running.",
                        "Visitor Management System - Registration",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
        }
    }
}
