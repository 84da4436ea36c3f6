using System;
using System.ComponentModel;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;

namespace UserInterfaces.ViewModels
{
    /// <summary>
    /// Property change notification and error handling shared by the view models.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private readonly IObjectFactory objectFactory;

        public event PropertyChangedEventHandler PropertyChanged;

        protected ViewModelBase()
        {
        }

        protected ViewModelBase(IObjectFactory objectFactory)
        {
            this.objectFactory = objectFactory;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gives back an action that runs the given one and shows the message of any exception
        /// to the user as an error instead of passing it on.
        /// </summary>
        protected Action<object> ExecuteAndHandle(Action<object> action)
        {
            return o =>
            {
                try
                {
                    action(o);
                }
                catch (Exception ex)
                {
                    objectFactory?.GetUserCommunicator().ShowMessage(Resources.ErrorText, ex.Message, true);
                }
            };
        }
    }
}
