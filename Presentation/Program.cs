using Presentation.Formularios;
using Squirrel;
using System;
using System.Windows.Forms;

namespace Presentation
{
    static class Program
    {
        /// <summary>
        /// Hands the install, update and uninstall hooks to the updater, then opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SquirrelAwareApp.HandleEvents(onInitialInstall: frmPrincipal.OnInitialInstall, onAppUpdate: frmPrincipal.OnAppUpdate, onAppUninstall: frmPrincipal.OnAppUninstall);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrincipal());
        }
    }
}
