/*
 * Opens a database connection for a DataBaseType, using the Connection element whose Type
 * attribute names it and a provider factory chosen by its Provider attribute. For Firebird it
 * first makes sure an embedded database file exists, creating it and running the schema file
 * statement by statement. The caller gets the open connection and an out flag that tells whether
 * it is Firebird.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using FirebirdSql.Data.FirebirdClient;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Reads Config\Database.xml: one Connection element per DataBaseType, with its ADO.NET
    /// provider and connection string. |DataDirectory| in a connection string stands for the
    /// runtime Data folder (ConfigurationMain.DataBasePath). An embedded Firebird database that
    /// does not exist yet is created there and laid out from the schema file the root element
    /// names (Data\SollatraSchema.sql).
    /// </summary>
    internal static class DataBaseSetting
    {
        private const string FIREBIRD = "FirebirdSql.Data.FirebirdClient";
        /// <summary>
        /// A process-wide lock, so two Open calls at once can't both create the same database file.
        /// </summary>
        private static readonly object createLock = new object();

        public static DbConnection Open(DataBaseType type, out bool isFirebird)
        {
            XmlDocument doc = new XmlDocument();
            // The settings file is read again on every call.
            doc.Load(ConfigurationMain.DataBaseSetPath);
            // type.ToString() gives the enum member's name, which must equal the Type attribute.
            // If no element matches, the next check throws.
            XmlElement node = (XmlElement)doc.SelectSingleNode("/Database/Connection[@Type='" + type.ToString() + "']");
            if (node == null)
                throw new InvalidOperationException("No connection for " + type + " in " + ConfigurationMain.DataBaseSetPath);

            string provider = node.GetAttribute("Provider");
            // Backslashes become the platform separator, so the data path also works where '\\' is
            // not a separator.
            string dataPath = ConfigurationMain.DataBasePath.Replace('\\', Path.DirectorySeparatorChar);
            string connectionString = node.GetAttribute("ConnectionString").Replace("|DataDirectory|", dataPath);

            DbProviderFactory factory;
            // An exact, case-sensitive compare against the Firebird provider name.
            isFirebird = provider == FIREBIRD;
            if (isFirebird)
            {
                factory = FirebirdClientFactory.Instance;
                // Runs before the connection opens, so a missing embedded database exists by the
                // time Open is called.
                CreateWhenMissing(connectionString, Path.Combine(dataPath, doc.DocumentElement.GetAttribute("Schema")));
            }
            else if (provider == "" || provider == "System.Data.SqlClient")
                factory = SqlClientFactory.Instance;
            else
                factory = DbProviderFactories.GetFactory(provider);

            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            // The connection is returned open; the caller owns it and must close or dispose it.
            return connection;
        }

        /// <summary>
        /// Creates an embedded database file from the schema: statements end with ';', lines
        /// starting with "--" are comments.
        /// </summary>
        private static void CreateWhenMissing(string connectionString, string schemaPath)
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
            // Only embedded databases are created here; server connections are left alone.
            if (builder.ServerType != FbServerType.Embedded)
                return;
            lock (createLock)
            {
                // The check is repeated inside the lock, so a thread that waited finds the file
                // already made and returns.
                if (File.Exists(builder.Database))
                    return;
                Directory.CreateDirectory(Path.GetDirectoryName(builder.Database));
                // CreateDatabase runs with an 8192-byte page size, forced writes on and no
                // overwrite of an existing file.
                FbConnection.CreateDatabase(connectionString, 8192, true, false);

                List<string> lines = new List<string>();
                foreach (string line in File.ReadAllLines(schemaPath))
                {
                    // Only whole-line comments are dropped; "--" after code on the same line is
                    // kept.
                    if (!line.Trim().StartsWith("--"))
                        lines.Add(line);
                }
                using (FbConnection connection = new FbConnection(connectionString))
                {
                    connection.Open();
                    // Splitting on ';' means "CREATE TABLE a (x INT);\nCREATE TABLE b (y INT);"
                    // gives three pieces, so no statement may contain a ';' of its own.
                    foreach (string statement in string.Join("\n", lines.ToArray()).Split(';'))
                    {
                        // This skips the blank pieces, such as the text after the last ';'.
                        if (statement.Trim() == "")
                            continue;
                        using (FbCommand command = new FbCommand(statement, connection))
                        {
                            // A failing statement throws out of Open, but the database file stays.
                            // Because file existence is the only check, later opens skip creation.
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
    }
}
