namespace WindowsFormsApplication1.Properties {

    internal sealed partial class Settings {

        public Settings() {
            // Mono saves a setting still at its default as empty: set each one to its value before the settings are saved
            this.SettingsSaving += (sender, e) => { foreach (global::System.Configuration.SettingsProperty p in this.Properties) this[p.Name] = this[p.Name]; };
        }
    }
}
