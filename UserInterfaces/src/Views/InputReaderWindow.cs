/*
 * Shows a borderless prompt whose message, title and typed text are bound two-way to an
 * input-reader view model. The value goes back through the view model's send command when the form
 * closes. OK and Enter close normally and send it; Cancel and Escape unhook the closing handler
 * first, so nothing is sent.
 */
using System;
using System.Windows.Forms;
using UserInterfaces.Abstractions;
using WindowsFormsBinder;

namespace UserInterfaces.Views
{
    public partial class InputReaderWindow<T> : Form
    {
        private readonly IInputReaderViewModel<T> viewModel;

        public InputReaderWindow(IInputReaderViewModel<T> viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;

            messageLabel.Binds(nameof(messageLabel.Text), viewModel, nameof(this.viewModel.Message), BindingWay.TwoWay);
            valueTextBox.Binds(nameof(valueTextBox.Text), viewModel, nameof(this.viewModel.Value), BindingWay.TwoWay);
            this.Binds(nameof(Text), viewModel, nameof(this.viewModel.Title), BindingWay.TwoWay);

            FormClosing += OnFormClosing;

            okButton.Click += (o, e) => Close();
            cancelButton.Click += OnCancelClick;
            valueTextBox.KeyPress += OnKeyPress;
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyPressed = e.KeyChar;
            if (keyPressed == '\r')
            {
                okButton.PerformClick();
            }
            else if (keyPressed == '\x1b')
            {
                cancelButton.PerformClick();
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Removing the handler before Close is what keeps a cancelled prompt from running
            // SendValueCommand.
            FormClosing -= OnFormClosing;
            Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The closing event arguments themselves are the command parameter.
            viewModel.SendValueCommand.Execute(e);
        }

    }
}
