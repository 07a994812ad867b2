using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Database maintenance: logins (SQL Server) or users (Firebird), and clearing a table.
    /// The name and password go in as parameters and are quoted by the server.
    /// </summary>
    public class DataBaseAccess : BaseAccess
    {
        public DataBaseAccess(DataBaseType type) : base(type) { }

        public void CreateUserForDB(string username, string password)
        {
            User("CREATE", username, password);
        }

        public void ModifyUserForDB(string username, string password)
        {
            User("ALTER", username, password);
        }

        private void User(string verb, string username, string password)
        {
            if (isFirebird)
                Execute("EXECUTE BLOCK (U VARCHAR(63) = @p0, P VARCHAR(63) = @p1) AS BEGIN"
                    + " EXECUTE STATEMENT '" + verb + " USER \"' || REPLACE(U, '\"', '\"\"') || '\" PASSWORD ''' || REPLACE(P, '''', '''''') || ''''; END",
                    username, password);
            else
                Execute("DECLARE @s NVARCHAR(MAX) = N'" + verb + " LOGIN ' + QUOTENAME(@p0) + N' WITH PASSWORD = ' + QUOTENAME(@p1, ''''); EXEC (@s)",
                    username, password);
        }

        /// <summary>Deletes every row of a table (a name from DataBaseBusiness's list).</summary>
        public int DeleteTable(string tableName)
        {
            return Execute("DELETE FROM " + tableName);
        }
    }
}
