/*
 * Builds a LINQ to SQL context over the connection string named Northwind, through whatever
 * provider factory that setting names.
 */
using System.Configuration;
using System.Data.Common;
using System.Data.Linq;

namespace CalleZa.Linq.LinqSample
{
    public class NorthwindDataContext : DataContext
    {
        public NorthwindDataContext()
            : base(CreateConnection(ConfigurationManager.ConnectionStrings["Northwind"]))
        {
        }

        public Table<Employee> Employees
        {
            get { return GetTable<Employee>(); }
        }

        private static DbConnection CreateConnection(ConnectionStringSettings settings)
        {
            // The provider name picks the factory; the connection comes back unopened, with only
            // its string set.
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            return connection;
        }
    }
}
