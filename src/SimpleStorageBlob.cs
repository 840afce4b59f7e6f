/*
 * Static type whose constructor registers a configuration setting publisher for storage account
 * settings, and which holds a shared list of strings.
 */
using System.Collections.Generic;
using System.Web;
using System.Configuration;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;

namespace MvcApplication4
{
    public static class SimpleStorageBlob
    {
        static SimpleStorageBlob()
        {
            // Each publisher answers a setting name with that key's value from the application's
            // appSettings.
            CloudStorageAccount.SetConfigurationSettingPublisher(
               (configName, configSetter) =>
               { configSetter(ConfigurationManager.AppSettings[configName]); }
               );
            CloudStorageAccount.SetConfigurationSettingPublisher(
               (configName, configSetter) =>
               { configSetter(ConfigurationManager.AppSettings[configName]); }
               );
        }

        static List<string> _messages = new List<string>();
    }
}
