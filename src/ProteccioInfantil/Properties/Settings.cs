namespace ProteccioInfantil.Properties
{
    [System.Runtime.CompilerServices.CompilerGenerated()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static global::ProteccioInfantil.Properties.Settings defaultInstance = ((global::ProteccioInfantil.Properties.Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::ProteccioInfantil.Properties.Settings())));

        public static global::ProteccioInfantil.Properties.Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
