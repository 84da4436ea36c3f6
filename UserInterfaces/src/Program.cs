/*
 * Starts the Windows Forms app on an STA thread and runs the main window, built on its view model
 * and object factory.
 */
using System;
using System.Windows.Forms;
using UserInterfaces.BootStrapper;
using UserInterfaces.ViewModels;
using UserInterfaces.Views;

namespace UserInterfaces
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GrapherMainWindow(new GrapherMainViewModel(new ObjectFactory())));
        }
    }
}
