namespace DataAccess
{
    /// <summary>
    /// Empty class with no members; nothing in the shown code uses it.
    /// </summary>
    public class DataAccessStub
    {
    }
}
