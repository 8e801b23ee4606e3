/*
 * Tests the product store, whose rows hold ID;name;author;stock;price. It covers loading, next ID,
 * written-through changes and a reload. It also checks that a stock count beyond the 16-bit range
 * survives a save and reload, and that an empty file gives next ID 1.
 */
using System;
using System.IO;
using DataAccess;
using DataAccess.models;
using Xunit;

namespace tests
{
    public class product_tests
    {
        private readonly string path = Path.Combine(AppContext.BaseDirectory, "Demo_Database_Products.csv");

        [Fact]
        public void loads_adds_edits_removes_and_rewrites_the_file()
        {
            File.WriteAllText(path, "2;The Silent Sea;Mara Quinn;12;15\n4;Night Roads;Owen Hart;5;22\n");
            product_dataaccess store = new product_dataaccess();
            Assert.Equal(2, store.products.Count);
            Assert.Equal(12, store.products[0].AvailableCOUNT);
            Assert.Equal(22m, store.products[1].Price);
            // Loaded IDs 2 and 4 give a next ID of 5.
            Assert.Equal(5, store.getnextid());

            store.addproduct(new product { ID = store.getnextid(), Name = "Winter Light", Author = "Ada Frost", AvailableCOUNT = 3, Price = 18m });
            store.editproduct(new product { ID = 2, Name = "The Silent Sea", Author = "Mara Quinn", AvailableCOUNT = 9, Price = 14m });
            store.removeproduct(4);

            // The edit changed ID 2 in place, from stock 12 to 9 and price 15 to 14. Removing ID 4
            // leaves the added ID 5 last.
            Assert.Equal("2;The Silent Sea;Mara Quinn;9;14\n5;Winter Light;Ada Frost;3;18\n", File.ReadAllText(path).Replace("\r\n", "\n"));
            product_dataaccess reread = new product_dataaccess();
            Assert.Equal(new[] { 2, 5 }, new[] { reread.products[0].ID, reread.products[1].ID });
            Assert.Equal(3, reread.products[1].AvailableCOUNT);
        }

        [Fact]
        public void stock_count_above_int16_loads_back()
        {
            File.WriteAllText(path, "");
            // 40000 exceeds the Int16 maximum of 32767, so the count must survive both the write
            // and the read without being cut short.
            new product_dataaccess().addproduct(new product { ID = 1, Name = "Winter Light", Author = "Ada Frost", AvailableCOUNT = 40000, Price = 18m });
            Assert.Equal(40000, new product_dataaccess().products[0].AvailableCOUNT);
        }

        [Fact]
        public void empty_file_gives_next_id_one()
        {
            // An empty file loads no products, so numbering starts at 1.
            File.WriteAllText(path, "");
            Assert.Equal(1, new product_dataaccess().getnextid());
        }
    }
}
