/*
 * Reads string values by key from the application configuration's appSettings section.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace Calsarex.Framework
{
    public static class AppSettingUtil
    {
        public static NameValueCollection AppSettings
        {
            get
            {
                return ConfigurationManager.AppSettings;
            }
        }
        public static string GetString(string key)
        {
            // A missing key gives null, not an empty string.
            return AppSettings[key];
        }
    }
}
