/*
 * Tests the employee store, whose rows put phone before address and end with a department name and
 * base salary. It covers loading, next ID, a written-through add, edit and remove, a reload, and
 * the reading of an unrecognised department.
 */
using System;
using System.IO;
using DataAccess;
using DataAccess.models;
using Xunit;

namespace tests
{
    public class employee_tests
    {
        /// <summary>
        /// Each row holds ID;first name;last name;phone;address;department name;salary.
        /// </summary>
        private readonly string path = Path.Combine(AppContext.BaseDirectory, "DemoDBemployee.csv");

        [Fact]
        public void loads_adds_edits_removes_and_keeps_phone_before_address()
        {
            File.WriteAllText(path, "1;Lisa;Moor;5550201;Hill Lane 3;Management;4200\n3;Paul;Reed;5550202;Park Avenue 9;Sales;3100\n");
            employee_dataaccess store = new employee_dataaccess();
            Assert.Equal(2, store.employees.Count);
            Assert.Equal(5550201UL, store.employees[0].Phonenumber);
            Assert.Equal("Hill Lane 3", store.employees[0].Address);
            Assert.Equal(Depatment.Sales, store.employees[1].department);
            // Loaded IDs 1 and 3 give a next ID of 4.
            Assert.Equal(4, store.getnextid());

            store.addemployee(new employee { ID = store.getnextid(), Firstname = "Ivan", lastname = "Cole", Phonenumber = 5550401, Address = "Bay Street 5", department = Depatment.Advertisment, basesalary = 2800m });
            store.editemployess(new employee { ID = 1, Firstname = "Lisa", lastname = "Moor", Phonenumber = 5550209, Address = "Hill Lane 3", department = Depatment.Sales, basesalary = 4500m });
            store.removeemployee(3);

            // The saved rows keep phone ahead of address and write the department as its name.
            // Salaries such as 4500m and 2800m appear as 4500 and 2800.
            Assert.Equal("1;Lisa;Moor;5550209;Hill Lane 3;Sales;4500\n4;Ivan;Cole;5550401;Bay Street 5;Advertisment;2800\n", File.ReadAllText(path).Replace("\r\n", "\n"));
            employee_dataaccess reread = new employee_dataaccess();
            Assert.Equal(new[] { 1, 4 }, new[] { reread.employees[0].ID, reread.employees[1].ID });
            Assert.Equal("Bay Street 5", reread.employees[1].Address);
            // Reading the new row back confirms that the address and salary columns are not
            // swapped on load.
            Assert.Equal(2800m, reread.employees[1].basesalary);
        }

        [Fact]
        public void unknown_department_loads_as_production()
        {
            // A department name the store does not recognise loads as Production instead of
            // failing the load.
            File.WriteAllText(path, "1;Lisa;Moor;5550201;Hill Lane 3;Research;4200\n");
            Assert.Equal(Depatment.Production, new employee_dataaccess().employees[0].department);
        }
    }
}
