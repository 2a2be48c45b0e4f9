/*
 * Maps employee rows to a class; every column skips concurrency checks, so updates match rows by
 * EmployeeID alone.
 */
using System.Data.Linq.Mapping;

namespace CalleZa.Linq.LinqSample
{
    [Table(Name = "Employees")]
    public class Employee
    {
        [Column(IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public int EmployeeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public string FirstName { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public string LastName { get; set; }
    }
}
