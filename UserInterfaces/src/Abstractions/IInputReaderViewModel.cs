/*
 * Declares a prompt view model whose Value is edited as a string, while its ValueSet event
 * delivers a T.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace UserInterfaces.Abstractions
{
    public interface IInputReaderViewModel<T> : INotifyPropertyChanged
    {
        string Message { get; set; }
        ICommand SendValueCommand { get; }
        string Title { get; set; }
        string Value { get; set; }
        event Action<T> ValueSet;
    }
}
