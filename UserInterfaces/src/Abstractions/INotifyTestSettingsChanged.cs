/*
 * Declares one event that carries a TestSettingsData to its subscribers.
 */
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface INotifyTestSettingsChanged
    {
        event System.Action<TestSettingsData> TestSettingsChanged;
    }
}
