/*
 * Shows a WebBrowser that fills an 800 by 600 client area, centred on its parent, and loads the
 * view model's Uri once, at construction.
 */
using System.Drawing;
using System.Windows.Forms;
using UserInterfaces.Abstractions;

namespace UserInterfaces.Views
{
    /// <summary>
    /// Shows a help page.
    /// </summary>
    public class HelpWindow : Form
    {
        public HelpWindow(IHelpViewModel viewModel)
        {
            Controls.Add(new WebBrowser { Dock = DockStyle.Fill, Url = viewModel.Uri });
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.HelpText;
        }
    }
}
