/*
 * Gives typed access to the tool's stored configuration through ApplicationSettingsBase. Each
 * property reads or writes the base indexer under a key equal to its own name. When nothing is
 * stored, the DefaultSettingValue attribute supplies the value as a string converted to the
 * property's type. A single shared instance is reached through Default. ConnectionString is
 * application-scoped and has no setter, while every other entry is user-scoped: assigning one
 * changes the in-memory value, which reaches the per-user configuration file only when Save is
 * called.
 */
namespace ServiceTool.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once when the type initialises and wrapped by Synchronized, so calls from
        /// several threads are serialized on one shared object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Callers go through Settings.Default rather than new instances, so every reader sees the
        /// same loaded and modified values.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application scope makes this read-only in code. The value comes from the application
        /// configuration file or from the attribute default, a connection string that names the
        /// relative file pos.sqlite.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=pos.sqlite;Version=3;New=False;Compress=False")]
        public string ConnectionString {
            get {
                // The cast expects a string under this key, and the key literal must match a
                // declared setting name exactly, or the indexer throws
                // SettingsPropertyNotFoundException.
                return ((string)(this["ConnectionString"]));
            }
        }
        
        /// <summary>
        /// The default False is converted from the attribute's string to bool when no stored value
        /// exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsMatr {
            // The getter unboxes the stored object, so it relies on the value having been loaded
            // as a bool.
            get {
                return ((bool)(this["IsMatr"]));
            }
            set {
                // Writing through the indexer raises the base class's change notifications but
                // persists nothing until Save.
                this["IsMatr"] = value;
            }
        }
        
        /// <summary>
        /// Holds a serial port name with the default COM1, kept as a plain string; this class does
        /// not check that such a port exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string Port {
            get {
                return ((string)(this["Port"]));
            }
            set {
                this["Port"] = value;
            }
        }
        
        /// <summary>
        /// Holds an integer parsed from the attribute string 9600 when unset, and the getter's
        /// unboxing requires the stored value to be an int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public int Baud {
            get {
                return ((int)(this["Baud"]));
            }
            set {
                this["Baud"] = value;
            }
        }
        
        /// <summary>
        /// Read and written like Baud, with its own attribute default converted to int when nothing
        /// is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("59000")]
        public int TCP {
            get {
                return ((int)(this["TCP"]));
            }
            set {
                this["TCP"] = value;
            }
        }
        
        /// <summary>
        /// Follows the same integer pattern, with its default taken from the attribute when unset.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int StartByte {
            get {
                return ((int)(this["StartByte"]));
            }
            set {
                this["StartByte"] = value;
            }
        }
        
        /// <summary>
        /// Kept as an ordinary user-scoped string, so a changed value is written alongside the
        /// other user settings when Save runs.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("11223344")]
        public string Password {
            get {
                return ((string)(this["Password"]));
            }
            set {
                this["Password"] = value;
            }
        }
        
        /// <summary>
        /// This and the next two tbFile entries are separate string keys kept between sessions,
        /// each falling back to its attribute default when unset.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tbFileApp {
            get {
                return ((string)(this["tbFileApp"]));
            }
            set {
                this["tbFileApp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tbFileRoot {
            get {
                return ((string)(this["tbFileRoot"]));
            }
            set {
                this["tbFileRoot"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tbFileSubroot {
            get {
                return ((string)(this["tbFileSubroot"]));
            }
            set {
                this["tbFileSubroot"] = value;
            }
        }

        /// <summary>
        /// Held as text, and this class does no parsing, so any string can be assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.55.101")]
        public string IP {
            get {
                return ((string)(this["IP"]));
            }
            set {
                this["IP"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True, unlike IsMatr and Turkish, which default to False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsPcClient {
            get {
                return ((bool)(this["IsPcClient"]));
            }
            set {
                this["IsPcClient"] = value;
            }
        }
        
        /// <summary>
        /// A plain string, and this class does not check that it names an existing folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CertificatesFolder {
            get {
                return ((string)(this["CertificatesFolder"]));
            }
            set {
                this["CertificatesFolder"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False and, like every user-scoped entry, can be changed and saved per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Turkish {
            get {
                return ((bool)(this["Turkish"]));
            }
            set {
                this["Turkish"] = value;
            }
        }
    }
}
