/*
 * Static helpers shared by the forms: formatting bytes as hex text, showing information and error
 * dialogs, turning a contactless status byte into readable text, and opening a URL in the program
 * registered for HTTP. OpenLink depends on GetDefaultBrowser and reports a missing registry entry
 * through FuncShowErrorMsg, so that case ends in a dialog rather than an exception. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace VisitorManagementSystem
{
    class Common
    {
        /// <summary>
        /// Each member has an explicit value, so casting a member to byte or int yields exactly
        /// that value rather than a position-based number.
        /// </summary>
        public enum KEYTYPES
        {

            ACR122_KEYTYPE_A = 0x60,
            ACR122_KEYTYPE_B = 0x61,

        }

        /// <summary>
        /// Appends each byte as two uppercase hex digits plus a space. For {0x0A, 0xFF} the result
        /// is "0A FF " with a trailing space; an empty array gives an empty string.
        /// </summary>
        public static string FuncByteAsString(byte[] bytes)
        {

            string str = String.Empty;

            for (int index = 0; index < bytes.Length; index++)

                str += String.Format("{0:X2}", bytes[index]) + " ";



            return str;

        }

        /// <summary>
        /// Modal dialog with only an OK button; the call blocks until the user closes it.
        /// </summary>
        public static void FuncShowInfoMsg(string str, string title)
        {

            MessageBox.Show(str, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Message and details are joined by a blank line (two CRLFs) into one modal error dialog;
        /// an empty details string leaves that blank line at the end.
        /// </summary>
        public static void FuncShowErrorMsg(string message, string details, string title)
        {

            MessageBox.Show(message + "\r\n\r\n" + details, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Maps a status byte to its description text. 0x00 yields "No Error.", and codes not
        /// listed here, such as 0x09 or 0x0C, fall through to the default text.
        /// </summary>
        public static string GetContactLessCardErrMsg(byte errByte)
        {
            switch (errByte)
            {

                case 0x00:

                    return "No Error.";

                case 0x01:

                    return "Time Out, the target has not answered";

                case 0x02:

                    return "A CRC error has been detected by the contactless UART";

                case 0x03:

                    return "A Parity error has been detected by the contactless UART";

                case 0x04:

                    return "During a MIFARE anticollision/select operation, an erroneous Bit Count has been detected.";

                case 0x05:

                    return "Framing error during MIFARE operation.";

                case 0x06:

                    return "An abnormal bit-collision has been detected during bit wise anticollision at 106 kbps.";

                case 0x07:

                    return "Communication buffer size insufficient.";

                case 0x08:

                    return "RF Buffer overflow has been detected by the contactless UART (bit BufferOvfl of the register CL_ERROR).";

                case 0x0A:

                    return "In active communication mode, the RF field has not been switched on in time by the counterpart (as defined in NFCIP-1 standard).";

                case 0x0B:

                    return "RF Protocol error (cf. reference [4], description of the CL_ERROR register).";

                case 0x0D:

                    return "Temperature error: the internal temperature sensor has detected overheating, and therefore has automatically switched off the antenna drivers.";

                case 0x0E:

                    return "Internal buffer overflow.";

                case 0x10:

                    return "Invalid parameter (range, format, …).";

                case 0x12:

                    return "DEP Protocol: The the PN532 configured in target mode does not support the command received from the initiator (the command received is not one of the following: ATR_REQ, WUP_REQ, PSL_REQ, DEP_REQ, DSL_REQ, RLS_REQ, ref. [1]).";

                case 0x13:

                    return "DEP Protocol / Mifare / ISO/IEC 14443-4: The data format does not match to the specification.";

                case 0x14:

                    return "Mifare: Authentication error.";

                case 0x23:

                    return "ISO/IEC 14443-3: UID Check byte is wrong.";

                case 0x25:

                    return "DEP Protocol: Invalid device state, the system is in a state which does not allow the operation.";

                case 0x26:

                    return "Operation not allowed in this configuration (host controller interface).";

                case 0x27:

                    return "This command is not acceptable due to the current context of the PN532 (Initiator vs. Target, unknown target number, Target not in the good state, …).";

                case 0x29:

                    return "The the PN532 configured as target has been released by its initiator.";

                case 0x2A:

                    return "The PN5321 and ISO/IEC 14443-3B only: the ID of the card does not match, meaning that the expected card has been exchanged with another one..";

                case 0x2B:

                    return "The PN5321 and ISO/IEC 14443-3B only: the card previously activated has disappeared..";

                case 0x2C:

                    return "Mismatch between the NFCID3 initiator and the NFCID3 target in DEP 212/424 kbps passive..";

                case 0x2D:

                    return "An over-current event has been detected.";

                case 0x2E:

                    return "NAD missing in DEP frame.";

                default:
                    return "Undocumented Error.";

            }



        }
		/// <summary>
		/// Function to get default browser
		/// </summary>
		/// <returns></returns>
		public static string GetDefaultBrowser()
		{               
            // Stays null unless the registry key exists and has a default value; OpenLink relies
            // on null to detect that no browser is registered.
            string browser = null;       
            // Reads the default open command for the HTTP protocol from HKEY_CLASSES_ROOT. If that
            // key or its value is missing, the method returns null.
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command");       
            if (key != null) 
			{        
                // The empty name reads the key's default value. The key is closed right after the
                // read, so no handle is held during the string work below.
                browser = (string)key.GetValue(""); 
                key.Close();

                //trim off quotes, when the path has them
                if (browser != null && browser.IndexOf("\"") >= 0)
                {
			        // Example: for "C:\Apps\b.exe" -- "%1" with quotes around both parts, the
			        // first Remove drops everything through the first quote and the second cuts
			        // from the next quote, leaving C:\Apps\b.exe without its arguments.
			        browser = browser.Remove(0, browser.IndexOf("\"") + 1);           
				    browser = browser.Remove(browser.IndexOf("\""));
                }
				// A value with no quotes is only trimmed, so any text after the executable path
				// stays in the returned string.
				browser = browser?.Trim();
			}
		        
			return browser;      
		}

		/// <summary>
		/// Function to open link using default browser
		/// </summary>
		/// <param name="arg">url to open</param>
		public static void OpenLink(string arg)
		{
            // The URL is passed as a command-line argument to the browser executable found in the
            // registry. When none is registered, the user is told and nothing is started.
            string browser = GetDefaultBrowser();
            if (browser == null)
            {
                FuncShowErrorMsg("Unable to open link.", "Default browser not found.", "Open Link");
                return;
            }
            // Disposing the Process object after Start only releases this object; the launched
            // browser keeps running.
            using (Process p = new Process())
            {
                p.StartInfo.CreateNoWindow      = true;
			    p.StartInfo.FileName			= browser;
			    p.StartInfo.Arguments			= arg;
			    // The method returns as soon as the process is started and does not wait for it.
			    p.Start();
            }
		}
    }
}
