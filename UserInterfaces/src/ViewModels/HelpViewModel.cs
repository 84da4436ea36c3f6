namespace UserInterfaces.ViewModels
{
    using System;
    using System.IO;
    using UserInterfaces.Abstractions;

    /// <summary>
    /// View model for the window that contains help page for Grapher.
    /// </summary>
    public class HelpViewModel : ViewModelBase, IHelpViewModel
    {
        private Uri uri;

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpViewModel"/> class.
        /// </summary>
        /// <param name="htmlFileName">Name of the help file (in ./HelpHtmlFiles/ directory).</param>
        public HelpViewModel(string htmlFileName)
        {
            var programDirectory = AppDomain.CurrentDomain.BaseDirectory;
            this.Uri = new Uri(Path.Combine(programDirectory, "HelpHtmlFiles", htmlFileName + ".html"));
        }

        /// <summary>
        /// Gets or sets the path to the help file.
        /// </summary>
        public Uri Uri
        {
            get => this.uri;
            set
            {
                // Compared by LocalPath, so the same file written as a different URI does not
                // raise a change notification.
                if (this.uri == null || this.uri.LocalPath != value.LocalPath)
                {
                    this.uri = value;
                    this.OnPropertyChanged("Uri");
                }
            }
        }
    }
}
