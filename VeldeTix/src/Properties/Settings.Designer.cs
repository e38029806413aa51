namespace JalviDor.Properties
{
    //--Application settings, read at start from the applicationSettings section of VeldeTix.exe.config
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnablePCFileTimeStamp
        {
            get
            {
                return ((bool)(this["EnablePCFileTimeStamp"]));
            }
        }
    }
}
