/*
 * Handles the dialogs through which the application talks to the user: yes/no questions, messages,
 * file pickers, and an integer prompt whose view model comes from the object factory.
 */
using UserInterfaces.Abstractions;
using UserInterfaces.Views;
using System.Windows.Forms;

namespace UserInterfaces.UserCommunication
{
    /// <summary>
    ///     Object of this class is used to communicate with user either for sending message
    ///     or retrieving data.
    /// </summary>
    public class UserCommunicator : IUserCommunicator
    {
        private IObjectFactory objectFactory;

        #region constructors
        public UserCommunicator(IObjectFactory objectFactory)
        {
            this.objectFactory = objectFactory;
        }
        #endregion

        #region methods
        public int AskForIntInput(int defaultValue, string title, string message)
        {
            IInputReaderViewModel<int> viewModel = objectFactory.GetIntegerInputReaderViewModel(title, message, defaultValue);
            int valueToReturn = defaultValue;
            // The handler writes into the captured local. The last value the view model reports
            // before the window closes is returned, and if it never reports one, the default comes
            // back.
            viewModel.ValueSet += i => valueToReturn = i;
            using (InputReaderWindow<int> window = new InputReaderWindow<int>(viewModel))
            {
                window.ShowDialog();
            }
            return valueToReturn;
        }

        public bool AskForVerification(string header, string message)
        {
            var response = MessageBox.Show(message, header, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return response == DialogResult.Yes;          
        }

        public string GetFilePathForOpening(string filter = null)
        {
            using (var fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = filter;
                // A cancelled dialog falls through to return null, so callers must check for null
                // before using the path.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    return fileDialog.FileName;
                }
            }
            return null;
        }

        public string GetFilePathForSaving(string filter = null)
        {
            using (var fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = filter;
                // Same contract as for opening: null when the user cancels.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    return fileDialog.FileName;
                }
            }
            return null;
        }

        public void ShowMessage(string header, string message, bool isError = false)
        {
            // The flag changes only the icon; the box always has a single OK button.
            var icon = isError ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            MessageBox.Show(message, header, MessageBoxButtons.OK, icon);
        }
        #endregion
    }
}
