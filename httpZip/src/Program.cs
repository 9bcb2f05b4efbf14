using System;
using System.Windows.Forms;
using System.Threading;

namespace httpZip 
{
    static class Program 
    {
        static string mutexName = "httpZip.Mutex";
        public static bool m_isact = false;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // OpenExisting succeeds only while another instance holds the named mutex, so success
            // means this copy must quit.
            try
            {
                Mutex close = Mutex.OpenExisting(mutexName);
                MessageBox.Show("httpZip is already running.", "httpZip",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            catch (Exception)
            {

                // The mutex exists as long as this process lives. KeepAlive below stops the
                // collector from releasing it before Run returns.
                Mutex m = new Mutex(true, mutexName);
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // .NET shows this dialog for an exception thrown in a click (Quit ends the process);
                    // Mono on Linux prints it and exits instead, as UserInteractive is false there.
                    Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
                    {
                        if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                            Environment.Exit(0);
                    };
                    Global global = Global.GetInstance();

                    if (global.act.IsActivated())
                    {
                        Application.Run(new httpZipForm(false));
                    }
                    else
                    {
                        global.act.RunActivation();
                        // The form opens after activation unless the user chose Exit. The true
                        // argument marks that activation ran at this startup.
                        if (global.act.m_RetAction != Melvevio.ProductActivation.GGlobals.DEF_EXP_CANCEL)
                        {
                            Application.Run(new httpZipForm(true));
                        }
                    }
                }
                GC.KeepAlive(m);
            }
          }
    }
}
