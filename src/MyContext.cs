/*
 * Table context that exposes the "Messages" table as a typed, queryable set of entities.
 */
using System.Linq;
using System.Web;
using Microsoft.WindowsAzure.StorageClient;
using Microsoft.WindowsAzure;
using System.Data.Services.Client;
using System.Data.Services.Common;

namespace MvcApplication4
{
    public class MyContext : TableServiceContext
    {
        public MyContext(string baseAddress, StorageCredentials credentials) : base(baseAddress, credentials) {}

        public IQueryable<MyEntity> MyEntity
        {
            // Each read builds a new query against the table; nothing is fetched until it is
            // enumerated.
            get { return this.CreateQuery<MyEntity>("Messages"); }
        }
    } 
}
