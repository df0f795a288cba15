/*
 * Starts the service tool as a Windows Forms application that must run with administrator rights.
 * It also holds state shared with the rest of the program: the portable device, a code page 1254
 * encoding and a few flags. With those rights, Main loads the translation files and runs the main
 * form, appending any exception that escapes to Error.txt. Without them, it offers to relaunch
 * itself elevated and then returns. pdev stays null until ConnectPDev finds the device.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Normevio;
using PortableDevices;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
namespace ServiceTool
{
    static class Program
    {
        static string NL = Environment.NewLine;
        static string pDeviceName = "samsung-electronicswindows-cewindowsce";
        public static FP fp = null;
        public static PDevice pdev = null;
        public static Encoding Enc = Encoding.GetEncoding(1254);
        public static string NA = "Not available";
        public static bool LOG = true;

        /// <summary>
        /// Looks the device up by its fixed name and throws when it is absent. A device that is
        /// already connected is disconnected first, so each call ends with a fresh connection.
        /// </summary>
        public static void ConnectPDev()
        {
            PDeviceCollection collection = new PDeviceCollection();
            pdev = collection.GetDeviceByName(pDeviceName);
            if (pdev == null)
                throw new Exception("USB cable not connected!");
            if (pdev.IsConnected)
                pdev.Disconnect();
            pdev.Connect();
        }
        public static bool IsMatr
        {
            get { return Properties.Settings.Default.IsMatr; }
        }
        /// <summary>
        /// Always the opposite of the IsMatr setting, so exactly one of the two is true.
        /// </summary>
        public static bool IsBB
        {
            get { return !IsMatr; }
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (IsAdministrator())
            {
                try
                {
                    // The three files load in this order: the first and third with code page 1254,
                    // the second as UTF-8. A failure here is logged like any other exception, and
                    // the main form never opens.
                    Turkish.LoadTranslationFile("tr_st.txt", Enc);
                    Turkish.LoadTranslationFile("tr.txt", Encoding.UTF8);
                    Turkish.LoadToTranslateFile("to_translate.txt", Enc);

                    Form f = new FormServiceTool();
                    Application.Run(f);
                }
                catch (Exception ex)
                {
                    // Each entry holds the time written as dd.MM.yyyy HH.mm.ss, the failing
                    // method's name when known, the message and the inner exception's text.
                    // Entries are appended, so earlier ones remain.
                    string where = ex.TargetSite == null ? "" : ex.TargetSite.Name;
                    File.AppendAllText("Error.txt", 
                        DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss") + NL + 
                        where+NL+ex.Message+NL+(ex.InnerException != null ? ex.InnerException.ToString() : "")+NL);
                }
            }
            else
            {
                string caption = "Warning";
                string message = "You must run the program as administrator."+ "\r\n" +"Do you want to restart and run as administrator?";
                if (MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Builds the relaunch path from the executable's folder and the entry
                    // assembly's name.
                    string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Assembly.GetEntryAssembly().GetName().Name);
                    string userName = "/user:Administrator";
                    Process p = new Process();
                    ProcessStartInfo info = new ProcessStartInfo(filePath, userName);
                    // The runas verb asks Windows for elevation. This instance then returns from
                    // Main and exits, also when the elevation is declined.
                    info.Verb = "runas";
                    p.StartInfo = info;
                    try
                    {
                        // A Win32Exception from Start is swallowed, so a failed relaunch shows no
                        // error.
                        p.Start();
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }
            }
        }

        public static bool IsAdministrator()
        {
            // True only when the current Windows identity is in the built-in Administrators role.
            return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
