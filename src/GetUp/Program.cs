/*
 * Starts the main window only when this process created the named mutex, after deleting any
 * old_getup.exe left by the updater's rename.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace GetUp
{
    static class Program
    {
        /// <summary>
        /// solo has no initializer of its own, so the out value set here is not overwritten later;
        /// it is true only when this process created the mutex.
        /// </summary>
        static Mutex mutex = new Mutex(false, "GetUp_Mutex_cyrobex.org", out solo);

        [STAThread]
        static void Main()
        {
            if (solo == true)
            {
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "old_getup.exe")))
                {
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "old_getup.exe"));
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new winMAIN());
            }
            else
            {
                return;
            }
        }

        static bool solo;
    }
}
