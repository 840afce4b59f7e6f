using System;
using Microsoft.WindowsAzure.StorageClient;

namespace MvcApplication4
{
    public class MyEntity : TableServiceEntity
    {
        public MyEntity()
        {
            // Today's partition, the one MessagesDataSource.Select reads; row keys sort in the order added.
            PartitionKey = DateTime.UtcNow.ToString("MMddyyyy");
            RowKey = string.Format("{0:D19}_{1}", DateTime.UtcNow.Ticks, Guid.NewGuid());
        }

        public string Message { get; set; }
    }
}
