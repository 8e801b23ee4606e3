/*
 * Shared shape of customer and employee: ID, name, phone, address and a getbasicinfo text summary.
 */
namespace DataAccess.models
{
    public interface iperson
    {
        public int ID { get; set; }
       
        public string Firstname { get; set; }
       public  string lastname { get; set; }
        
       public ulong Phonenumber { get; set; }
       public  string Address { get; set; }
       public string getbasicinfo();

    }
}
