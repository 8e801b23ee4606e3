/*
 * Customer record held by customer_dataaccess. getbasicinfo returns three newline-separated lines:
 * the full name, "Tell:" with the phone number, and the address.
 */
namespace DataAccess.models
{
    public class customer : iperson
    {

        public int ID {  get; set; }
      
        public string Firstname { get; set; }
        public string lastname { get; set; }
       
        public ulong Phonenumber { get; set; }
        public string Address { get; set; }

        public string getbasicinfo()
        {
            return Firstname + " " + lastname + "\n" + "Tell: " + Phonenumber.ToString() + "\n"+"Address: " +Address;
        }
    }

}
