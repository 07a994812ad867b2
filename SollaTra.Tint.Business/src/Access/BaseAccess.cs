using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Tint.Access
{
    /// <summary>
    /// Common part of the access classes: one open connection to the database of a
    /// DataBaseType (see DataBaseSetting), commands whose values go in as parameters @p0, @p1 ...,
    /// fills of the typed DataSets, and row writes that return the number of rows written.
    /// </summary>
    public abstract class BaseAccess : IDisposable
    {
        protected DbConnection connection;
        protected DbTransaction transaction;
        protected bool isFirebird;

        protected BaseAccess(DataBaseType type)
        {
            connection = DataBaseSetting.Open(type, out isFirebird);
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        protected DbCommand Command(string sql, params object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        protected int Execute(string sql, params object[] values)
        {
            using (DbCommand command = Command(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        protected int Count(string sql, params object[] values)
        {
            using (DbCommand command = Command(sql, values))
            {
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>Fills the named table of data with the rows of a SELECT and returns data.</summary>
        protected T Fill<T>(T data, string table, string sql, params object[] values) where T : DataSet
        {
            using (DbCommand command = Command(sql, values))
            using (DbDataReader reader = command.ExecuteReader())
            {
                data.Tables[table].BeginLoadData();
                data.Tables[table].Load(reader, LoadOption.OverwriteChanges);
                data.Tables[table].EndLoadData();
            }
            return data;
        }

        /// <summary>
        /// Builds " WHERE a = @pN AND b >= @pN+1 ..." from column/value pairs, adding the values to
        /// args; a pair whose value is null or blank is left out, so it matches every row. A column
        /// given with its operator ("f.FORMULA_DATE >=") keeps it, others compare with "=".
        /// </summary>
        protected static string Where(List<object> args, params object[] pairs)
        {
            StringBuilder sql = new StringBuilder();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                string column = (string)pairs[i];
                object value = pairs[i + 1];
                if (value == null || (value is string && ((string)value).Trim() == ""))
                    continue;
                sql.Append(sql.Length == 0 ? " WHERE " : " AND ");
                sql.Append(column);
                if (!column.EndsWith("=") && !column.EndsWith(">") && !column.EndsWith("<"))
                    sql.Append(" =");
                sql.Append(" @p" + args.Count);
                args.Add(value);
            }
            return sql.ToString();
        }

        /// <summary>A time given as text for a search; blank stays blank (no bound).</summary>
        protected static object Time(string value)
        {
            if (value == null || value.Trim() == "")
                return null;
            return DateTime.Parse(value);
        }

        protected static object Id(string value)
        {
            if (value == null || value.Trim() == "")
                return null;
            return int.Parse(value);
        }

        /// <summary>Joins of the three formula tables, the formula as f.</summary>
        protected const string STAND_FROM = " FROM formula_stand f LEFT JOIN systems s ON s.PKID = f.SYSTEM_ID LEFT JOIN products p ON p.PKID = f.PRODUCT_ID LEFT JOIN colors c ON c.PKID = f.COLOR_ID LEFT JOIN units u ON u.PKID = f.UNIT_ID";
        protected const string CUSTOMER_FROM = " FROM formula_Customer f LEFT JOIN customers cu ON cu.PKID = f.CUSTOMER_ID LEFT JOIN products p ON p.PKID = f.PRODUCT_ID LEFT JOIN colors c ON c.PKID = f.COLOR_ID LEFT JOIN units u ON u.PKID = f.UNIT_ID";
        protected const string DISPENSED_FROM = " FROM formula_dispensed f LEFT JOIN systems s ON s.PKID = f.SYSTEM_ID LEFT JOIN products p ON p.PKID = f.PRODUCT_ID LEFT JOIN colors c ON c.PKID = f.COLOR_ID LEFT JOIN customers cu ON cu.PKID = f.CUSTOMER_ID LEFT JOIN orders o ON o.PKID = f.ORDER_ID LEFT JOIN units u ON u.PKID = f.UNIT_ID LEFT JOIN components k ON k.PKID = f.COMPONENT_ID";

        /// <summary>
        /// Fills table with the distinct rows (columns) of the records that the formulas of from
        /// use, filtered by Where pairs.
        /// </summary>
        protected T FillUsed<T>(T data, string table, string columns, string from, params object[] pairs) where T : DataSet
        {
            List<object> args = new List<object>();
            string where = Where(args, pairs);
            return Fill(data, table, "SELECT DISTINCT " + columns + from + where, args.ToArray());
        }

        protected static object Value(DataRow row, string column)
        {
            return row.RowState == DataRowState.Deleted ? row[column, DataRowVersion.Original] : row[column];
        }

        /// <summary>
        /// Inserts one row into dbTable with the given columns and puts the new identity into the
        /// row's PKID.
        /// </summary>
        protected int InsertRow(DataRow row, string dbTable, string[] columns)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder marks = new StringBuilder();
            object[] values = new object[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                names.Append(i == 0 ? "" : ", ").Append(columns[i]);
                marks.Append(i == 0 ? "@p0" : ", @p" + i);
                values[i] = row.Table.Columns.Contains(columns[i]) ? row[columns[i]] : null;
            }
            string sql = isFirebird
                ? "INSERT INTO " + dbTable + " (" + names + ") VALUES (" + marks + ") RETURNING PKID"
                : "INSERT INTO " + dbTable + " (" + names + ") OUTPUT INSERTED.PKID VALUES (" + marks + ")";
            using (DbCommand command = Command(sql, values))
            {
                object id = command.ExecuteScalar();
                if (id == null || id == DBNull.Value)
                    return 0;
                row["PKID"] = Convert.ToInt32(id);
            }
            return 1;
        }

        protected int InsertRows(DataTable table, string dbTable, string[] columns)
        {
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    count += InsertRow(row, dbTable, columns);
            }
            return count;
        }

        protected int UpdateRow(DataRow row, string dbTable, string[] columns)
        {
            StringBuilder sets = new StringBuilder();
            object[] values = new object[columns.Length + 1];
            for (int i = 0; i < columns.Length; i++)
            {
                sets.Append(i == 0 ? "" : ", ").Append(columns[i]).Append(" = @p" + i);
                values[i] = row[columns[i]];
            }
            values[columns.Length] = row["PKID"];
            return Execute("UPDATE " + dbTable + " SET " + sets + " WHERE PKID = @p" + columns.Length, values);
        }

        /// <summary>Updates every row of table (rows marked deleted are left out) by PKID.</summary>
        protected int UpdateRows(DataTable table, string dbTable, string[] columns)
        {
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    count += UpdateRow(row, dbTable, columns);
            }
            return count;
        }

        /// <summary>Deletes the rows of table from dbTable by PKID, also rows marked deleted.</summary>
        protected int DeleteRows(DataTable table, string dbTable)
        {
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                count += Execute("DELETE FROM " + dbTable + " WHERE PKID = @p0", Value(row, "PKID"));
            }
            return count;
        }

        /// <summary>
        /// Writes an element table of a formula set: new lines are inserted, lines marked deleted
        /// are deleted, changed lines are updated.
        /// </summary>
        protected int SaveLines(DataTable table, string dbTable, string[] columns)
        {
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added)
                    count += InsertRow(row, dbTable, columns);
                else if (row.RowState == DataRowState.Deleted)
                    count += Execute("DELETE FROM " + dbTable + " WHERE PKID = @p0", Value(row, "PKID"));
                else if (row.RowState == DataRowState.Modified)
                    count += UpdateRow(row, dbTable, columns);
            }
            return count;
        }

        /// <summary>Runs work in one transaction; a failure rolls every write of it back.</summary>
        protected int InTransaction(Func<int> work)
        {
            transaction = connection.BeginTransaction();
            try
            {
                int count = work();
                transaction.Commit();
                return count;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }
    }
}
