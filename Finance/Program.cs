/*
 * Points the data folder at Data beside the executable before anything else, because the main
 * form's constructor already reads its skin file there.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Finance
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            dal.DebugFoldClass.Debugfole = Path.Combine(Application.StartupPath, "Data");
            Application.EnableVisualStyles();
            Application.Run(new Frm_Main());
        }
    }
}
