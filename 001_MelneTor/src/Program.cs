/*
 * Starts the main window only when no other process with this executable's name is running; a
 * second launch exits at once without showing anything.
 */
using System;
using System.Windows.Forms;

using Zendelia;
using Zendelia.Resource;

namespace MelneTor
    {
    static class Program
        {
        [STAThread]
        static void Main()
            {
            string AktualProzess = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            System.Diagnostics.Process[] meineProzesse = System.Diagnostics.Process.GetProcessesByName(AktualProzess);

            // The list includes this process itself, so exactly one entry means no other instance
            // is running.
            if (meineProzesse.Length == 1)
                {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                LocalizeHelp.InicResource("MelneTor");
                Application.Run(new mainForm());
                }

            }
        }
    }
