/*
 * Tests the customer store against its semicolon-separated file in the test output directory. Each
 * test writes the file before building a store, because the constructor reads it and the tests
 * share one path. The tests then check the loaded list, the exact file text after changes, and a
 * fresh reload.
 */
using System;
using System.IO;
using DataAccess;
using DataAccess.models;
using Xunit;

namespace tests
{
    public class customer_tests
    {
        /// <summary>
        /// The store reads a file of this same name here. Each row holds ID;first name;last
        /// name;address;phone.
        /// </summary>
        private readonly string path = Path.Combine(AppContext.BaseDirectory, "Demo_DB_customers.csv");

        [Fact]
        public void loads_adds_edits_removes_and_rewrites_the_file()
        {
            File.WriteAllText(path, "1;Anna;Berg;Main Street 4;5550101\n5;Tom;Hale;Lake Road 12;5550102\n");
            customer_dataaccess store = new customer_dataaccess();
            Assert.Equal(2, store.customers.Count);
            Assert.Equal("Lake Road 12", store.customers[1].Address);
            // Loaded IDs 1 and 5 give a next ID of 6.
            Assert.Equal(6, store.getnextid());

            store.addcustomer(new customer { ID = store.getnextid(), Firstname = "Nora", lastname = "Lind", Address = "Old Road 1", Phonenumber = 5550301 });
            store.editcustomer(new customer { ID = 1, Firstname = "Anna", lastname = "Moss", Address = "Hill Lane 3", Phonenumber = 5550109 });
            store.removecustomer(5);

            // Each change is written to the file. The edited ID 1 stays first, ID 5 is gone and
            // the added ID 6 is last. Line endings are normalised because the file may contain
            // \r\n.
            Assert.Equal("1;Anna;Moss;Hill Lane 3;5550109\n6;Nora;Lind;Old Road 1;5550301\n", File.ReadAllText(path).Replace("\r\n", "\n"));
            customer_dataaccess reread = new customer_dataaccess();
            // A second store reading the rewritten file gets the same IDs, and the phone comes
            // back as an unsigned long.
            Assert.Equal(new[] { 1, 6 }, new[] { reread.customers[0].ID, reread.customers[1].ID });
            Assert.Equal(5550109UL, reread.customers[0].Phonenumber);
        }

        [Fact]
        public void unknown_id_throws_on_remove_and_edit()
        {
            File.WriteAllText(path, "1;Anna;Berg;Main Street 4;5550101\n");
            customer_dataaccess store = new customer_dataaccess();
            // Unknown IDs throw InvalidOperationException for both remove and edit, and the file
            // text stays exactly as written.
            Assert.Throws<InvalidOperationException>(() => store.removecustomer(9));
            Assert.Throws<InvalidOperationException>(() => store.editcustomer(new customer { ID = 9 }));
            Assert.Equal("1;Anna;Berg;Main Street 4;5550101\n", File.ReadAllText(path).Replace("\r\n", "\n"));
        }

        [Fact]
        public void missing_file_makes_the_constructor_throw()
        {
            // With no file present, construction itself fails rather than yielding an empty store.
            File.Delete(path);
            Assert.Throws<FileNotFoundException>(() => new customer_dataaccess());
        }
    }
}
