/*
 * Product record held by product_dataaccess, adding a stock count. getbasicinfo lists the name,
 * author, price with "$" and the available count on separate lines.
 */
namespace DataAccess.models
{
    public class product:iproducts
    {

        public int ID {  get; set; }

      
      
        public string Name {  get; set; }
        public string Author { get; set; }
        public decimal Price {  get; set; }
        public int AvailableCOUNT { get; set; }
    

       public string getbasicinfo()
        {
           
            return Name +"\nAuthor: " + Author + "\nPrice: " + Price.ToString() + "$ \nAvailable Count: " + AvailableCOUNT.ToString();
        }
    }
}
