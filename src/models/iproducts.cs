/*
 * Contract for product records: ID, name, author, price and a getbasicinfo summary.
 */
namespace DataAccess.models
{
    public interface iproducts
    {
        public int ID { get; set; }
      
        public string Name { get; set; }
        public string Author { get; set; }

        public decimal Price { get; set; }

        public string getbasicinfo();


    }

}
