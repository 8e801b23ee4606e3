/*
 * Manages products, mirroring them between an observable collection and a semicolon-separated file
 * next to the program. The constructor reads every line into the collection and throws if the file
 * is missing or a line is malformed. Each add, remove or edit changes the collection and then
 * rewrites the whole file. getnextid gives one above the highest ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DataAccess.models;

namespace DataAccess
{
    public class product_dataaccess
    {
        /// <summary>
        /// Change notifications fire on add, remove and indexed replace, and every save writes this
        /// collection.
        /// </summary>
        public ObservableCollection<product> products { get; set; } = new ObservableCollection<product>();
        private string path = Path.Combine(AppContext.BaseDirectory, "Demo_Database_Products.csv");
        
        public product_dataaccess()
        {
            readproducts();
        }
        /// <summary>
        /// Each line holds ID;Name;Author;AvailableCOUNT;Price.
        /// </summary>
        void readproducts()
        {
            using (StreamReader x = new StreamReader(path))
            {
                // Clearing keeps a repeated load from duplicating entries.
                products.Clear();
                while (!x.EndOfStream)
                {
                    // A line of fewer than five fields throws IndexOutOfRangeException; e.g.
                    // "5;X;Y;10;9.5" gives count 10 and price 9.5, read with the current culture's
                    // number format.
                    string[] z = x.ReadLine().Split(';');

                    product zz = new()
                    {
                        ID = Convert.ToInt32(z[0]),
                        Name = z[1],
                        Author = z[2],
                        AvailableCOUNT = Convert.ToInt32(z[3]),
                        Price = Convert.ToDecimal(z[4])
                    };
                    products.Add(zz);
                }
            }
        }
        void Save_Products()
        {
            // This constructor truncates the file, and each line is rebuilt in the order the
            // reader expects.
            using (StreamWriter sw = new StreamWriter(path))
            {
                foreach (var product in products)
                {
                    string ID = product.ID.ToString();
                    string Name = product.Name;
                    string Author = product.Author;
                    string Availablecount = product.AvailableCOUNT.ToString();
                    string price = product.Price.ToString();
                    string write = string.Format("{0};{1};{2};{3};{4}", ID, Name, Author, Availablecount, price);
                    sw.WriteLine(write);
                }
            }
        }

        public void addproduct(product product)
        {
            products.Add(product);
            Save_Products();
        }
        public void removeproduct(int id)
        {
            // First throws InvalidOperationException for an unknown ID, leaving the list and file
            // unchanged.
            product product = products.First(x => x.ID == id);
            products.Remove(product);
            Save_Products();
        }


        public void editproduct(product product)
        {
            // Finds the stored product by ID and overwrites it at the same index, so the order is
            // kept.
            product dsae = products.First(x => x.ID == product.ID);
            int indexxxx = products.IndexOf(dsae);
            products[indexxxx] = product;
            Save_Products();

        }
        

        public int getnextid()
        {

            // Max would throw on an empty list; IDs 3 and 9 give 10, and freed IDs are not reused.
            if (!products.Any())
            {
                return 1;
            }


            return products.Max(x => x.ID) + 1;

        }


    }
}
