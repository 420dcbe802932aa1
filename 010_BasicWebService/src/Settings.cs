/*
 * Holds one lazily created settings object that all callers share through DefaultInstance.
 */
namespace BasicWebService
{
    public class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance;
        private static object syncObject = new object();

        public Settings()
        {
        }

        public static Settings DefaultInstance
        {
            get
            {
                if (defaultInstance == null)
                {
                    lock (syncObject)
                    {
                        // Checked again under the lock so that two threads which both saw null do
                        // not each create an instance.
                        if (defaultInstance == null)
                        {
                            defaultInstance = new Settings();
                        }
                    }
                }
                return defaultInstance;
            }
        }
    }
}
