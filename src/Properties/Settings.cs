namespace ServiceDesk._2018.OutlookPlugin.Properties {
    
    public sealed partial class Settings {
        
        public Settings() {
            // Under Mono, Save writes the settings that still hold their default values as empty
            // ones; each is set to its own value first, so that it is written as it is.
            SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty property in Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
