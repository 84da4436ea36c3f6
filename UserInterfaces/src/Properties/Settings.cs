using System.Configuration;

namespace UserInterfaces.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Every value is set again before saving: Mono saves a value that was never set (still
        /// its default) as an empty text, which reads back as Color.Empty.
        /// </summary>
        public Settings()
        {
            SettingsSaving += (o, e) =>
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
