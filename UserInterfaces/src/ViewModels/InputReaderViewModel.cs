namespace UserInterfaces.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Input;
    using UserInterfaces.Abstractions;
    using UserInterfaces.Properties;

    /// <summary>
    /// View model for a window used to read user input in a popup window.
    /// </summary>
    public class InputReaderViewModel<T> : ViewModelBase, IInputReaderViewModel<T>, INotifyPropertyChanged
    {
        private readonly string defaultValue;

        private string title;
        private string message;
        private string value;
        private ICommand sendValueCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputReaderViewModel{T}"/> class.
        /// </summary>
        /// <param name="title">The window title.</param>
        /// <param name="message">What to write above the input box.</param>
        /// <param name="defaultValue">Default value in the input box.</param>
        /// <param name="objectFactory">Object factory used to get InputReaderView.</param>
        public InputReaderViewModel(string title, string message, T defaultValue, IObjectFactory objectFactory)
                : base(objectFactory)
        {
            this.Title = title;
            this.Message = message;
            // Stored as text because the input box edits a string; the typed value is rebuilt from
            // it on send.
            this.defaultValue = defaultValue.ToString();
            this.Value = this.defaultValue;
        }

        /// <summary>
        /// Gets or sets the window title.
        /// </summary>
        public string Title
        {
            get => this.title;
            set
            {
                if (this.title != value)
                {
                    this.title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Gets or sets the message above the input box.
        /// </summary>
        public string Message
        {
            get => this.message;
            set
            {
                if (this.message != value)
                {
                    this.message = value;
                    this.OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Gets or sets what is written in the input box. 
        /// </summary>
        public string Value
        {
            get => this.value;
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }
        
        /// <summary>
        /// Occurs when the window is closed (X is clicked or sendWeightCommand executed).
        /// </summary>
        public event Action<T> ValueSet;

        /// <summary>
        /// Gets the command to send what is in the input box.
        /// </summary>
        public ICommand SendValueCommand =>
                    this.sendValueCommand ?? (this.sendValueCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                    {
                        var args = o as FormClosingEventArgs;

                        try
                        {
                            // Value is kept as text and converted only on send. Convert.ChangeType
                            // uses the current culture; for int, "12" gives 12 and "abc" throws
                            // FormatException.
                            var correctlyTypedValue = (T)Convert.ChangeType(this.Value, typeof(T));
                            // The handler runs inside the try, so an exception it throws is also
                            // reported as incorrect input and keeps the window open.
                            this.ValueSet?.Invoke(correctlyTypedValue);
                        }
                        catch (Exception ex)
                        {
                            // Cancelling the FormClosingEventArgs keeps the window open for
                            // another attempt. The box is reset to the default and the error is
                            // rethrown with the original as its inner exception.
                            args.Cancel = true;
                            var errorMessage = string.Format(Resources.IncorrectInputMessage, this.Value);
                            this.Value = this.defaultValue;
                            throw new Exception(errorMessage, ex);
                        }
                    })));
    }
}
