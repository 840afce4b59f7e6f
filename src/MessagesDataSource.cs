/*
 * Reads and writes entries of the "Messages" Azure table. The static constructor sets up the
 * storage account and the table once for the whole type. Each instance then opens its own table
 * context on that account, and its methods query or insert through that context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;

namespace MvcApplication4
{
    public class MessagesDataSource
    {
        static MessagesDataSource() 
        {
            // FromConfigurationSetting on the next line resolves its setting through this
            // publisher, so this registration has to come first; it reads the value from the
            // application's appSettings.
            CloudStorageAccount.SetConfigurationSettingPublisher((configName, configSetter) => { configSetter(ConfigurationManager.AppSettings[configName]); });

            // Create the tables, if they don't exist. 
            storageAccount = CloudStorageAccount.FromConfigurationSetting("TableStorageConnectionString");
            storageAccount.CreateCloudTableClient().CreateTableIfNotExist("Messages");
        }

        private static CloudStorageAccount storageAccount;
        private MyContext context;

        public MessagesDataSource()
        {
            // Init the data source
            context = new MyContext(storageAccount.TableEndpoint.AbsoluteUri, storageAccount.Credentials);
            // Failed storage calls are retried up to three times, one second apart.
            context.RetryPolicy = RetryPolicies.Retry(3, TimeSpan.FromSeconds(1));
        }

        public IEnumerable<MyEntity> Select()
        {
            // Keeps only rows whose partition key is the current UTC date written as month, day
            // and four-digit year with leading zeros; the query runs only when the result is
            // enumerated.
            return from g in context.MyEntity where g.PartitionKey == DateTime.UtcNow.ToString("MMddyyyy") select g;
        }

        public void AddGuestBookEntry(MyEntity newItem)
        {
            context.AddObject("Messages", newItem);
            // AddObject only tracks the entity, and SaveChanges sends the insert; the caller sets
            // the keys, so an entry shows in Select only if its partition key uses the same date
            // format.
            context.SaveChanges();
        }
    }
}
