/*
 * Keeps the user-scoped settings that the host reads and writes, reached through one shared
 * instance in Default. The page choice is stored under its key as XML; MainForm reads it to build
 * its tabs, and PluginOptions replaces it with the checked pages.
 */
namespace DevelopersToolbox.Properties {
    
    
    /// <summary>
    /// The program's settings, saved per user.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes of its values are thread-safe;
        /// it is created once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The user's choice of pages; null until a choice has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::DevelopersToolbox.SelectedPluginPages SelectedPluginPages {
            get {
                // The key matches the property name, which is how the settings base finds this
                // property's attributes; renaming one without the other breaks the lookup.
                return ((global::DevelopersToolbox.SelectedPluginPages)(this["SelectedPluginPages"]));
            }
            set {
                // This replaces the value held in memory; nothing reaches the stored settings
                // until Save is called.
                this["SelectedPluginPages"] = value;
            }
        }
    }
}
