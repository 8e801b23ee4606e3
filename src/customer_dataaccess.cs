/*
 * Keeps the customer list in memory and in step with a semicolon-separated text file. The
 * constructor loads the whole file into the observable collection. Each add, remove or edit
 * changes the collection first and then rewrites the entire file from it, so the file always
 * mirrors the collection after a successful call. New IDs come from getnextid, one above the
 * current maximum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DataAccess.models;

namespace DataAccess
{
    public class customer_dataaccess
    {
        /// <summary>
        /// The public setter lets callers swap in another collection, and later saves write
        /// whatever collection it then holds.
        /// </summary>
        public ObservableCollection<customer> customers { get; set; } = new ObservableCollection<customer>();
        /// <summary>
        /// Read from the program's own folder; the constructor throws if this file is missing.
        /// </summary>
        private string path = Path.Combine(AppContext.BaseDirectory, "Demo_DB_customers.csv");
        public customer_dataaccess()
        {
            readcustomer();
        }
        void readcustomer()
        {
            using (StreamReader x = new StreamReader(path))
            {
                // Clearing first keeps a reload from appending a second copy of every record.
                customers.Clear();
                while (!x.EndOfStream)
                {
                    // A line with fewer than five fields throws IndexOutOfRangeException, and a
                    // non-numeric ID or phone throws FormatException; e.g. "3;A;B;C;5551234" gives
                    // ID 3 and phone 5551234.
                    string[] z = x.ReadLine().Split(';');

                    customer zz = new()
                    {
                        ID = Convert.ToInt32(z[0]),
                        Firstname = z[1],
                        lastname = z[2],
                        Address = z[3],
                        Phonenumber = Convert.ToUInt64(z[4])

                    };
                    customers.Add(zz);
                }
            }


        }
        void Save_customers()
        {
            // Opening with this constructor truncates the file, and each line is written in the
            // field order readcustomer expects.
            using (StreamWriter sw = new StreamWriter(path))
            {
                foreach (customer customer in customers)
                {

                    string ID = customer.ID.ToString();
                    string Firstname = customer.Firstname;
                    string lastname = customer.lastname;
                    string Address = customer.Address;
                    string Phonenumber = customer.Phonenumber.ToString();


                    string write = string.Format("{0};{1};{2};{3};{4}", ID, Firstname, lastname, Address, Phonenumber);
                    sw.WriteLine(write);

                }
            }
        }
        public void addcustomer(customer customer)
        {
            customers.Add(customer);
            Save_customers();
        }
        public void removecustomer(int id)
        {
            // First throws InvalidOperationException when no ID matches, so nothing is removed or
            // saved.
            customer customer = customers.First(x => x.ID == id);
            customers.Remove(customer);
            Save_customers();
        }


        public void editcustomer(customer customer)
        {
            // Looks up the stored record by ID and replaces it at the same index, keeping its
            // position in the file.
            customer dsae = customers.First(x => x.ID == customer.ID);
            int indexxxx = customers.IndexOf(dsae);
            customers[indexxxx] = customer;
            Save_customers();

        }

        public int getnextid()
        {

            // Max throws on an empty sequence, hence this guard; IDs 1, 4, 2 give 5, and gaps left
            // by removals are not reused.
            if (!customers.Any())
            {
                return 1;
            }


            return customers.Max(x => x.ID) + 1;

        }


    }
}
