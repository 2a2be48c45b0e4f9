/*
 * Tests EmployeeAccessor's Where, Update and Delete against a Northwind database that is rebuilt
 * from a script before each test. Each test loads employee 1 through the accessor, changes or
 * deletes it, then queries again to check the stored result. The last test does the same delete
 * directly through NorthwindDataContext.
 */
using System.Collections.Generic;
using System.Linq;
using CalleZa.Linq.LinqSample;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LinqSample.Test
{
    /// <summary>
    ///This is a test class for EmployeeAccessorTest and is intended
    ///to contain all EmployeeAccessorTest Unit Tests
    ///</summary>
    [TestClass()]
    public class EmployeeAccessorTest
    {
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        [TestInitialize()]
        public void CreateNorthwind()
        {
            // Runs before every test, so one test's changes, such as deleting employee 1, do not
            // carry into the next. Northwind.sql is read relative to the test's working directory.
            new NorthwindDataContext().ExecuteCommand(System.IO.File.ReadAllText("Northwind.sql"));
        }

        /// <summary>
        ///A test for EmployeeAccessor Constructor
        ///</summary>
        [TestMethod()]
        public void EmployeeAccessorConstructorTest()
        {
            EmployeeAccessor target = new EmployeeAccessor();
            // Inconclusive marks the result as neither passed nor failed, so this test only fails
            // if the constructor throws.
            Assert.Inconclusive("TODO: Implement code to verify target");
        }

        /// <summary>
        ///A test for Update
        ///</summary>
        [TestMethod()]
        public void UpdateEmployee()
        {
            EmployeeAccessor target = new EmployeeAccessor();            
            IList<Employee> actual = target.Where(e => e.EmployeeID == 1);
            // If employee 1 is not found, the update is skipped and the final Single throws
            // because the sequence is empty.
            if (actual != null && actual.Count > 0)
            {
                actual[0].FirstName = "Alex";
                actual[0].LastName = "Morgan";
                target.Update(actual[0], true, true);
                target.Update(target.Where(e => e.EmployeeID == 1)[0], true, true);
            }
            // The expected text is FirstName, a space and LastName, so "Alex" and "Morgan" give
            // "Alex Morgan".
            Assert.AreEqual("Alex Morgan", target.Where(e => e.EmployeeID == 1).Select(e => e.FirstName + " " + e.LastName).Single());
        }

        /// <summary>
        ///A test for Update
        ///</summary>
        [TestMethod()]
        public void UpdateEmployeeWithAction()
        {
            EmployeeAccessor target = new EmployeeAccessor();
            IList<Employee> actual = target.Where(e => e.EmployeeID == 1);
            if (actual != null && actual.Count > 0)
            {
                // This Update overload takes an Action that sets the new names on the entity it is
                // given.
                target.Update(actual[0], 
                (e)=> 
                    {
                        e.FirstName = "Alex";
                        e.LastName = "Morgan";
                    }, true);
            }
            Assert.AreEqual("Alex Morgan", target.Where(e => e.EmployeeID == 1).Select(e => e.FirstName + " " + e.LastName).Single());
        }

        /// <summary>
        ///A test for Delete
        ///</summary>
        [TestMethod()]
        public void DeleteEmployee()
        {
            EmployeeAccessor target = new EmployeeAccessor();
            IList<Employee> actual = target.Where(e => e.EmployeeID == 1);
            if (actual != null && actual.Count > 0)
            {
                target.Delete(actual, true);
            }
            // This also passes if employee 1 never existed, because the count is 0 either way.
            Assert.AreEqual(0, target.Where(e => e.EmployeeID == 1).Count);
        }

        /// <summary>
        ///A test for Delete
        ///</summary>
        [TestMethod()]
        public void DeleteEmployeeWithoutBaseClass()
        {
            NorthwindDataContext db = new NorthwindDataContext();
            var empsQuery = db.Employees.Where(emp => emp.EmployeeID == 1);            
            Employee employee = empsQuery.SingleOrDefault();
            // DeleteOnSubmit only queues the delete, and SubmitChanges then sends it to the
            // database.
            db.Employees.DeleteOnSubmit(employee);
            db.SubmitChanges();
            // A new context reads from the database instead of the objects the first context is
            // already tracking.
            Assert.IsNull(new NorthwindDataContext().Employees.SingleOrDefault(emp => emp.EmployeeID == 1));
        }
    }
}
