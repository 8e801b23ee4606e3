/*
 * Departments an employee can belong to, saved by member name.
 */
namespace DataAccess.models
{
    public enum Depatment { Production,Management,Advertisment,Sales }
}
