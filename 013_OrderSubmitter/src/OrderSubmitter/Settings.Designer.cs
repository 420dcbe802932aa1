namespace OrderSubmitter {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;
        
        private static object syncObject = new object();
        
        /// <summary>
        /// Static Settings instance.
        /// </summary>
        public static Settings DefaultInstance {
            get {
                if (defaultInstance == null)
                    lock(syncObject)
                        if (defaultInstance == null)
                            defaultInstance = new Settings();
                return defaultInstance;
            }
        }
    }
}
