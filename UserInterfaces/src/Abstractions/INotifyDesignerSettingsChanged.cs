/*
 * Declares one event that carries a DesignerSettingsData to its subscribers.
 */
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface INotifyDesignerSettingsChanged
    {
        event System.Action<DesignerSettingsData> DesignerSettingsChanged;
    }
}
