/*
 * Starts the program in one of two modes. With no arguments, it runs the tray runner guarded by a
 * per-session mutex, so a second launch only shows a message. With an argument, it shows a
 * ServiceForm that starts, stops or restarts the service, then exits. Unhandled UI-thread
 * exceptions in tray mode produce a report and end the application.
 */
using System;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Common.Design;

namespace VelveVan
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                bool createdNew;
                // The Local\ mutex allows one tray instance per session; createdNew is true only
                // when this process created and owns it.
                System.Threading.Mutex m = new System.Threading.Mutex(true, "Local\\VelveVan", out createdNew);
                
                if (createdNew)
                {
                    i18n.Load(Application.CurrentCulture.TwoLetterISOLanguageName);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                    Application.Run(new PELRIMEXRunner());
                    // The mutex is released only after Application.Run returns, so it is held for
                    // the whole life of the tray.
                    m.ReleaseMutex();
                }
                else
                {
                    // This branch loads no translations, so the message is shown as written.
                    Application.EnableVisualStyles();
                    MessageBox.Show("VelveVan is already running ! \r\n"
                        + "Look up in the task bar.","PELRIMEX Backup",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                i18n.Load(Application.CurrentCulture.TwoLetterISOLanguageName);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Only args[0] is checked, and each comparison is exact and case-sensitive, so an
                // argument such as "/Start" shows no form.
                if (args[0] == "/start") Application.Run(new ServiceForm(ServiceForm.ServiceAction.Start));
                if (args[0] == "/stop") Application.Run(new ServiceForm(ServiceForm.ServiceAction.Stop));
                if (args[0] == "/restart") Application.Run(new ServiceForm(ServiceForm.ServiceAction.Restart));
                Application.Exit();
            }
        }

        /// <summary>
        /// Registered only in tray mode; it writes a report for the exception and then ends the
        /// message loop.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ReporException.CreateReport(e.Exception);
            Application.Exit();
        }
    }
}
