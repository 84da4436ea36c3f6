/*
 * Shows a solver test's settings, its running message list and Start, Cancel and Display result
 * buttons, and keeps them in step with the view model. The constructor lays out the controls and
 * draws the current messages and button states directly. It then subscribes to the message
 * collection and the view model's property changes, and unsubscribes once the form has closed.
 * Both change handlers pass their work to RunOnWindowThread. The buttons only execute the view
 * model's commands, and each button is enabled by its command's CanExecute.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserInterfaces.Abstractions;

namespace UserInterfaces.Views
{
    /// <summary>
    /// Runs a solver test and lists its messages. The messages and the test's state come from the
    /// tester's thread, so they are shown through the window's own thread.
    /// </summary>
    public class SolverTesterWindow : Form
    {
        private readonly ISolverTesterViewModel viewModel;
        private readonly Label attributesLabel = new Label { Dock = DockStyle.Top, Height = 100 };
        private readonly ListBox messageListBox = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
        private readonly Button startButton = new Button { Text = Properties.Resources.StartText, AutoSize = true };
        private readonly Button cancelButton = new Button { Text = Properties.Resources.CancelText, AutoSize = true };
        private readonly Button displayResultButton = new Button { Text = Properties.Resources.DisplayResultText, AutoSize = true };

        public SolverTesterWindow(ISolverTesterViewModel viewModel)
        {
            this.viewModel = viewModel;

            var buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            buttonPanel.Controls.AddRange(new Control[] { startButton, cancelButton, displayResultButton });
            // The Fill list box is added before the top label and the bottom panel, so it is
            // docked last and takes only the space they leave.
            Controls.Add(messageListBox);
            Controls.Add(attributesLabel);
            Controls.Add(buttonPanel);
            ClientSize = new Size(700, 450);
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.TestMenuItemName;

            attributesLabel.Text = string.Format("Problem: {0}\nSolver: {1}\nTime limit: {2} SATU\nAcceptance percentage: {3}%\nTests per subcase: {4}\nSubcases per test case: {5}",
                viewModel.ProblemName, viewModel.SolverName, viewModel.TimeLimit, viewModel.AcceptancePercentage,
                viewModel.NumberOfTestsPerSubcase, viewModel.NumberOfSubcasesPerTestCase);
            // Messages and command states that already exist are drawn here directly, because the
            // handlers subscribed below react only to later changes.
            ShowMessages();
            ShowCommandStates();

            viewModel.Messages.CollectionChanged += OnMessagesChanged;
            ((INotifyPropertyChanged)viewModel).PropertyChanged += OnViewModelPropertyChanged;
            FormClosed += (o, e) =>
            {
                viewModel.Messages.CollectionChanged -= OnMessagesChanged;
                ((INotifyPropertyChanged)viewModel).PropertyChanged -= OnViewModelPropertyChanged;
            };

            startButton.Click += (o, e) => viewModel.StartTestCommand.Execute(null);
            cancelButton.Click += (o, e) => viewModel.CancelCommand.Execute(new CancelEventArgs());
            displayResultButton.Click += (o, e) => viewModel.DisplayResultCommand.Execute(null);
            // Closing by X during a test cancels as the button does; a declined question sets
            // Cancel and keeps the window open.
            FormClosing += (o, e) =>
            {
                if (viewModel.IsTestInProgress)
                    viewModel.CancelCommand.Execute(e);
            };
        }

        private void OnMessagesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removals, replacements, moves and resets redraw the whole list from the collection;
            // only an Add appends just its new items.
            if (e.Action != NotifyCollectionChangedAction.Add)
            {
                RunOnWindowThread(ShowMessages);
                return;
            }
            RunOnWindowThread(() =>
            {
                // The foreach casts each new item to string, and the list then scrolls as far down
                // as it can so the newest message is visible.
                foreach (string message in e.NewItems)
                    messageListBox.Items.Add(message);
                messageListBox.TopIndex = messageListBox.Items.Count - 1;
            });
        }

        /// <summary>
        /// Any property change, whatever its name, re-reads CanExecute on all three commands.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e) => RunOnWindowThread(ShowCommandStates);

        private void ShowMessages()
        {
            messageListBox.Items.Clear();
            // ToArray copies the items first, so the loop walks a fixed array rather than the live
            // collection.
            foreach (string message in viewModel.Messages.ToArray())
                messageListBox.Items.Add(message);
            // Skipped for an empty list, where the last index would be -1.
            if (messageListBox.Items.Count > 0)
                messageListBox.TopIndex = messageListBox.Items.Count - 1;
        }

        private void ShowCommandStates()
        {
            startButton.Enabled = viewModel.StartTestCommand.CanExecute(null);
            cancelButton.Enabled = viewModel.CancelCommand.CanExecute(null);
            displayResultButton.Enabled = viewModel.DisplayResultCommand.CanExecute(null);
        }

        private void RunOnWindowThread(MethodInvoker action)
        {
            // BeginInvoke needs a handle, so updates that arrive before the handle exists or after
            // disposal are dropped.
            if (!IsHandleCreated || IsDisposed)
                return;
            // BeginInvoke posts the action and returns at once, so the calling thread never waits
            // on the window; on the window's own thread the action runs directly.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
