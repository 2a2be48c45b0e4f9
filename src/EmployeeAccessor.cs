/*
 * Fixes the generic accessor to employees in the Northwind context.
 */
namespace CalleZa.Linq.LinqSample
{
    public class EmployeeAccessor : DataAccessor<Employee, NorthwindDataContext>
    {
    }
}
