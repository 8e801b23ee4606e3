namespace DataAccess
{
    /// <summary>
    /// Empty class with no members; nothing in this library uses it.
    /// </summary>
    public class DataAccessStub
    {
    }
}
