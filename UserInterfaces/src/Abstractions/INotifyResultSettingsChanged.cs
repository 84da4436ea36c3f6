/*
 * Declares one event that carries a ResultSettingsData to its subscribers.
 */
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface INotifyResultSettingsChanged
    {
        event System.Action<ResultSettingsData> ResultSettingsChanged;
    }
}
