/*
 * Binds a control's or menu item's click to an ICommand: a click runs Execute, and Enabled is set
 * from CanExecute when the binding is made and again after every view-model PropertyChanged,
 * whatever property changed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;

namespace WindowsFormsBinder
{
    class CommandBinder
    {
        internal static void CreateBinding(Control control, INotifyPropertyChanged viewModel, ICommand command, object parameter = null)
        {
            control.Click += (object o, System.EventArgs e) =>
            {
                // Execute receives the bound parameter, and CanExecute is asked with it too.
                command.Execute(parameter);
            };
            // CanExecuteChanged is not listened to, so the enabled state follows only the view
            // model's notifications.
            viewModel.PropertyChanged += (object o, System.ComponentModel.PropertyChangedEventArgs e) =>
            {
                control.Enabled = command.CanExecute(parameter);
            };
            control.Enabled = command.CanExecute(parameter);
        }

        /// <summary>
        /// A separate overload is needed because ToolStripMenuItem is not a Control.
        /// </summary>
        internal static void CreateBinding(ToolStripMenuItem menuItem, INotifyPropertyChanged viewModel, ICommand command, object parameter = null)
        {
            menuItem.Click += (object o, System.EventArgs e) =>
            {
                command.Execute(parameter);
            };
            viewModel.PropertyChanged += (object o, System.ComponentModel.PropertyChangedEventArgs e) =>
            {
                menuItem.Enabled = command.CanExecute(parameter);
            };
            menuItem.Enabled = command.CanExecute(parameter);
        }
    }
}
