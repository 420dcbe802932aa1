/*
 * Provides one lazily created, process-wide settings object built on ApplicationSettingsBase,
 * reached through DefaultInstance.
 */
namespace CallLongRunningComponents {
    public class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static object syncObject = new object();
        private static CallLongRunningComponents.Settings defaultInstance;

        public Settings() {
        }
        
        public static Settings DefaultInstance {
            get {
                // The outer null test skips the lock once the instance exists, and the inner test
                // under the lock keeps two racing threads from both constructing one.
                if ((Settings.defaultInstance == null)) {
                    lock (CallLongRunningComponents.Settings.syncObject) {
                        if ((CallLongRunningComponents.Settings.defaultInstance == null)) {
                            CallLongRunningComponents.Settings.defaultInstance = new CallLongRunningComponents.Settings();
                        }
                    }
                }
                return CallLongRunningComponents.Settings.defaultInstance;
            }
        }
    }
}
