/*
 * Checks the summary text that getbasicinfo builds for each model, called through its interface.
 * Program prints this text for every record.
 */
using DataAccess.models;
using Xunit;

namespace tests
{
    public class summary_tests
    {
        [Fact]
        public void getbasicinfo_builds_the_summary_lines()
        {
            iperson c = new customer { Firstname = "Anna", lastname = "Berg", Phonenumber = 5550101, Address = "Main Street 4" };
            iperson e = new employee { Firstname = "Lisa", lastname = "Moor", Phonenumber = 5550201, Address = "Hill Lane 3", department = Depatment.Sales, basesalary = 4200m };
            iproducts p = new product { Name = "Night Roads", Author = "Owen Hart", AvailableCOUNT = 5, Price = 22m };
            // Lines are joined with \n. Decimals print without added places, so 4200m appears as
            // 4200.
            Assert.Equal("Anna Berg\nTell: 5550101\nAddress: Main Street 4", c.getbasicinfo());
            Assert.Equal("Lisa Moor\nTell: 5550201\nAddress: Hill Lane 3\nDepartment: Sales\nBase Salary: 4200$", e.getbasicinfo());
            // The product summary has a space after the dollar sign before the line break, unlike
            // the employee salary line.
            Assert.Equal("Night Roads\nAuthor: Owen Hart\nPrice: 22$ \nAvailable Count: 5", p.getbasicinfo());
        }
    }
}
