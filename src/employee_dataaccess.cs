/*
 * Loads employees from a semicolon-separated file in the program's base directory and keeps that
 * file matched to the in-memory collection. The constructor reads every line. Add, remove and edit
 * each change the collection and then rewrite the whole file. getnextid hands out one above the
 * highest stored ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DataAccess.models;

namespace DataAccess
{
    public class employee_dataaccess
    {
        public ObservableCollection<employee> employees { get; set; } = new ObservableCollection<employee>();
        /// <summary>
        /// Must exist at construction, because StreamReader throws when the file is missing.
        /// </summary>
        private string path = Path.Combine(AppContext.BaseDirectory, "DemoDBemployee.csv");
        public employee_dataaccess()
        {
            reademployees();
        }
        void reademployees()
        {
            using (StreamReader x = new StreamReader(path))
            {
              
                employees.Clear();

                while (!x.EndOfStream)
                {
                    // The field order is
                    // ID;Firstname;lastname;Phonenumber;Address;department;basesalary, unlike the
                    // customer file, where the address comes before the phone number.
                    string[] y = x.ReadLine().Split(';');


                    // The TryParse result is ignored, so unrecognised department text leaves
                    // department at its default, Production, instead of failing.
                    Enum.TryParse(y[5], out Depatment department);

                    // Convert.ToDecimal parses with the current culture, matching how
                    // basesalary.ToString writes it.
                    employee z = new employee
                    {
                        ID = Convert.ToInt32(y[0]),
                        Firstname = y[1],
                        lastname = y[2],
                        Phonenumber = Convert.ToUInt64(y[3]),
                        Address = y[4],
                        department = department,
                        basesalary = Convert.ToDecimal(y[6])




                    };
                    employees.Add(z);


                }
            }

        }
        void saveEmployees()
        {
            // The file is truncated and rewritten from the collection on every save.
            using (StreamWriter sw = new StreamWriter(path))
            {
                foreach (employee item in employees)
                {
                    string ID = item.ID.ToString();
                    string Firstname = item.Firstname;
                    string lastname = item.lastname;
                    string phone = item.Phonenumber.ToString();
                    string address = item.Address;
                    // The department is written by member name, which Enum.TryParse reads back on
                    // the next load.
                    string department = item.department.ToString();
                    string basesalary = item.basesalary.ToString();

                    string writer = string.Format("{0};{1};{2};{3};{4};{5};{6}", ID, Firstname, lastname, phone, address, department, basesalary);
                    sw.WriteLine(writer);


                }
            }

        }
        public void addemployee(employee emp)
        {
            employees.Add(emp);
            saveEmployees();

        }

        public void removeemployee(int id)
        {
            // Throws InvalidOperationException if the ID is absent, before anything changes.
            employee emp = employees.First(x => x.ID == id);
            employees.Remove(emp);
            saveEmployees();
        }

        public void editemployess(employee emp)
        {
            // Replaces the stored record that has the same ID in place and keeps the list order;
            // throws if that ID is not stored.
            employee dsa = employees.First(x => x.ID == emp.ID);
            int index = employees.IndexOf(dsa);
            employees[index] = emp;
            saveEmployees();

        }
        public int getnextid()
        {

            // Guards Max, which throws on an empty collection; with IDs 2 and 7 the next ID is 8.
            if (!employees.Any())
            {
                return 1;
            }


            return employees.Max(x => x.ID) + 1;

        }
    }
}
