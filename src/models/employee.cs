/*
 * Employee record held by employee_dataaccess, which adds a department and a base salary to the
 * person fields. getbasicinfo returns five lines: name, phone, address, department name and the
 * salary followed by "$".
 */
namespace DataAccess.models
{
    public class employee:iperson
    {
        public int ID { get; set; }

        
        public string Firstname { get; set; }
        public string lastname { get; set; }

      
        public ulong Phonenumber { get; set; }
        public string Address { get; set; }
        public Depatment department { get; set; }
        /// <summary>
        /// Formatted with the current culture both here and in the saved file.
        /// </summary>
        public decimal basesalary { get; set; }

        public string getbasicinfo()
        {
            return Firstname + " " + lastname + "\n" + "Tell: " + Phonenumber.ToString() + "\n" + "Address: " + Address  + "\nDepartment: " +department.ToString()+ "\n"+"Base Salary: " +basesalary.ToString() +"$";
        }
    }

    }
