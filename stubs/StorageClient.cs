// Stand-in for the Windows Azure storage client library 1.x, which no registry serves: only the
// members this program calls, handing the work on to NuGet's WindowsAzure.Storage 9.3.3.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.Storage.RetryPolicies;
using Microsoft.WindowsAzure.Storage.Table;

namespace Microsoft.WindowsAzure
{
    public class StorageCredentials
    {
        internal Storage.Auth.StorageCredentials Inner;
    }

    public class CloudStorageAccount
    {
        private static Action<string, Action<string>> _publisher;
        private Storage.CloudStorageAccount _account;

        public static void SetConfigurationSettingPublisher(Action<string, Action<string>> publisher)
        {
            _publisher = publisher;
        }

        public static CloudStorageAccount FromConfigurationSetting(string settingName)
        {
            string value = null;
            // If SetConfigurationSettingPublisher was never called, this stub throws
            // NullReferenceException here, whereas the library throws InvalidOperationException.
            _publisher(settingName, v => value = v);
            return new CloudStorageAccount { _account = Storage.CloudStorageAccount.Parse(value) };
        }

        public Uri TableEndpoint { get { return _account.TableEndpoint; } }

        public StorageCredentials Credentials { get { return new StorageCredentials { Inner = _account.Credentials }; } }

        public StorageClient.CloudTableClient CreateCloudTableClient()
        {
            return new StorageClient.CloudTableClient { Inner = _account.CreateCloudTableClient() };
        }
    }
}

namespace Microsoft.WindowsAzure.StorageClient
{
    public class CloudTableClient
    {
        internal Storage.Table.CloudTableClient Inner;

        public bool CreateTableIfNotExist(string tableName)
        {
            return Inner.GetTableReference(tableName).CreateIfNotExists();
        }
    }

    public static class RetryPolicies
    {
        public static IRetryPolicy Retry(int retryCount, TimeSpan intervalBetweenRetries)
        {
            return new LinearRetry(intervalBetweenRetries, retryCount);
        }
    }

    public class TableServiceEntity : TableEntity
    {
    }

    public class TableServiceContext
    {
        private readonly Storage.Table.CloudTableClient _client;
        // Inserts wait here until SaveChanges runs them.
        private readonly List<Action> _added = new List<Action>();

        public TableServiceContext(string baseAddress, StorageCredentials credentials)
        {
            _client = new Storage.Table.CloudTableClient(new Uri(baseAddress), credentials.Inner);
        }

        public IRetryPolicy RetryPolicy
        {
            set { _client.DefaultRequestOptions.RetryPolicy = value; }
        }

        public IQueryable<T> CreateQuery<T>(string entitySetName) where T : ITableEntity, new()
        {
            return _client.GetTableReference(entitySetName).CreateQuery<T>();
        }

        public void AddObject(string entitySetName, object entity)
        {
            _added.Add(() => _client.GetTableReference(entitySetName).Execute(TableOperation.Insert((ITableEntity)entity)));
        }

        public void SaveChanges()
        {
            while (_added.Count > 0)
            {
                _added[0]();
                _added.RemoveAt(0);
            }
        }
    }
}
