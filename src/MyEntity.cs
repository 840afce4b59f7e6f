using System;
using Microsoft.WindowsAzure.StorageClient;

namespace MvcApplication4
{
    public class MyEntity : TableServiceEntity
    {
        public MyEntity()
        {
            // Today's partition, the one MessagesDataSource.Select reads; row keys sort in the order added.
            var now = DateTime.UtcNow;
            PartitionKey = now.ToString("MMddyyyy");
            RowKey = string.Format("{0:D19}_{1}", now.Ticks, Guid.NewGuid());
        }

        public string Message { get; set; }
    }
}
