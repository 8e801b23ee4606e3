/*
 * Creates one store per record kind and then drives all three through the same steps. Each
 * constructor loads its file, and every record is printed. Then, for each store, the program takes
 * a new ID, adds a record and replaces it with an edited copy under that ID. It prints the stored
 * result and removes the record again.
 */
using System;
using DataAccess;
using DataAccess.models;

namespace example
{
    /// <summary>
    /// Loads the three demo files, prints every record, then adds, edits, prints and removes one
    /// record in each store, so the files end as they began.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The tests show that a constructor throws FileNotFoundException when its file is
            // absent from the program's base directory, so all three files must be present before
            // this runs.
            customer_dataaccess customers = new customer_dataaccess();
            employee_dataaccess employees = new employee_dataaccess();
            product_dataaccess products = new product_dataaccess();

            foreach (customer c in customers.customers) Console.WriteLine(c.getbasicinfo() + "\n");
            foreach (employee e in employees.employees) Console.WriteLine(e.getbasicinfo() + "\n");
            foreach (product p in products.products) Console.WriteLine(p.getbasicinfo() + "\n");

            // getnextid returns 6 when IDs 1 and 5 are loaded and 1 for an empty file. The added
            // record takes that number, and the edit and remove that follow match it by ID.
            int id = customers.getnextid();
            customers.addcustomer(new customer { ID = id, Firstname = "Nora", lastname = "Lind", Address = "Old Road 1", Phonenumber = 5550301 });
            // The edit finds the record by ID and replaces it in place, so it keeps its list
            // position. Only Address differs from the added copy.
            customers.editcustomer(new customer { ID = id, Firstname = "Nora", lastname = "Lind", Address = "New Road 2", Phonenumber = 5550301 });
            // The add appended the record after the loaded ones and the edit did not move it, so
            // the last list entry is the edited copy.
            Console.WriteLine(customers.customers[customers.customers.Count - 1].getbasicinfo() + "\n");
            customers.removecustomer(id);

            id = employees.getnextid();
            employees.addemployee(new employee { ID = id, Firstname = "Ivan", lastname = "Cole", Phonenumber = 5550401, Address = "Bay Street 5", department = Depatment.Sales, basesalary = 2800m });
            // The edit moves the employee from Sales to Advertisment and raises basesalary from
            // 2800 to 2950.
            employees.editemployess(new employee { ID = id, Firstname = "Ivan", lastname = "Cole", Phonenumber = 5550401, Address = "Bay Street 5", department = Depatment.Advertisment, basesalary = 2950m });
            Console.WriteLine(employees.employees[employees.employees.Count - 1].getbasicinfo() + "\n");
            employees.removeemployee(id);

            id = products.getnextid();
            products.addproduct(new product { ID = id, Name = "Winter Light", Author = "Ada Frost", AvailableCOUNT = 3, Price = 18.00m });
            // The edit changes the stock from 3 to 7 and the price from 18.00 to 16.50.
            products.editproduct(new product { ID = id, Name = "Winter Light", Author = "Ada Frost", AvailableCOUNT = 7, Price = 16.50m });
            Console.WriteLine(products.products[products.products.Count - 1].getbasicinfo());
            products.removeproduct(id);
        }
    }
}
