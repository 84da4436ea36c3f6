using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;

namespace WindowsFormsBinder
{
    /// <summary>
    /// Wires a control or menu item's Click to a command and refreshes Enabled from CanExecute
    /// whenever any view-model property changes.
    /// </summary>
    class CommandBinder
    {
        internal static void CreateBinding(Control control, INotifyPropertyChanged viewModel, ICommand command, object parameter = null)
        {
            control.Click += (object o, System.EventArgs e) =>
            {
                // Execute receives the bound parameter, but CanExecute is always asked with null.
                command.Execute(parameter);
            };
            viewModel.PropertyChanged += (object o, System.ComponentModel.PropertyChangedEventArgs e) =>
            {
                control.Enabled = command.CanExecute(null);
            };
            // Sets the starting state, since no PropertyChanged may fire before the user sees the
            // control.
            control.Enabled = command.CanExecute(null);
        }

        internal static void CreateBinding(ToolStripMenuItem menuItem, INotifyPropertyChanged viewModel, ICommand command, object parameter = null)
        {
            menuItem.Click += (object o, System.EventArgs e) =>
            {
                command.Execute(parameter);
            };
            viewModel.PropertyChanged += (object o, System.ComponentModel.PropertyChangedEventArgs e) =>
            {
                menuItem.Enabled = command.CanExecute(null);
            };
            menuItem.Enabled = command.CanExecute(null);
        }
    }
}
