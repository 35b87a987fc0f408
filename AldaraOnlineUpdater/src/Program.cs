/*
 * Starts the WinForms message loop on FrmAna, built from the first command-line argument alone, or
 * from the first two when more than one is given.
 */
using System;
using System.Windows.Forms;

namespace AldaraOnlineUpdater
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 1 ? new FrmAna(args[0], args[1]) : new FrmAna(args[0]));
        }
    }
}
