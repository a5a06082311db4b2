using System.Configuration;

namespace Interlight.Properties {
    internal sealed partial class Settings {
        /// <summary>
        /// Mono saves a setting still at its default, or a collection changed in place, as an empty
        /// value. Each value is marked as set before saving, so that all are written as they are.
        /// </summary>
        public Settings() {
            SettingsSaving += (sender, e) => {
                foreach (SettingsPropertyValue value in PropertyValues) {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
