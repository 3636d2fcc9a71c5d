namespace CalviMex {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class ZLBrowseSet : global::System.Configuration.ApplicationSettingsBase {
        
        private static ZLBrowseSet defaultInstance = ((ZLBrowseSet)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ZLBrowseSet())));

        public static ZLBrowseSet Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public string OSBit
        {
            get
            {
                return ((string)(this["OSBit"]));
            }
            set
            {
                this["OSBit"] = value;
            }
        }
    }
}
