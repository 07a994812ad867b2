/*
 * Loads colorant rows from a DataTable into the Components table of a local SQL Server database,
 * optionally emptying several tables first. ImportColorants calls DeleDataBase when asked, then
 * inserts each row through one parameterized command. A row whose insert fails with SQL error 2601
 * is queued in a copy of the table, one failing with 2627 is skipped, and any other error
 * propagates. Queued rows then have their existing Components records deleted by code and name,
 * and are inserted again. The shared adapter only holds the current insert and delete commands,
 * which are executed directly with ExecuteNonQuery.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace SollaTra.ImportColorant
{
    public class ImportColornt
    {
        /// <summary>
        /// Replaced on each ImportColorants call; the same instance, connection and parameter
        /// collection are reused by the re-insert pass.
        /// </summary>
        private SqlCommand insertCmd;
        private SqlCommand deleteCmd;
        /// <summary>
        /// Never filled or updated as an adapter; it only carries whichever insert or delete
        /// command is about to run.
        /// </summary>
        private SqlDataAdapter dsCommand = new SqlDataAdapter();

        /// <summary>
        /// Runs the listed deletes as one batch in the order written, then a second batch of
        /// identity reseeds, on a connection opened and closed here.
        /// </summary>
        private void DeleDataBase()
        {
            SqlConnection sqlConnection = new SqlConnection("Data Source =.;Initial Catalog = SollatraStandard;uid = sa");
            dsCommand.DeleteCommand = new SqlCommand();
            dsCommand.DeleteCommand.Connection = sqlConnection;
            dsCommand.DeleteCommand.Connection.Open();
            dsCommand.DeleteCommand.CommandText = "delete from can_prefill;delete from element_stand;delete from element_dispensed;delete from formula_stand; " +
                "delete from formula_Customer;delete from formula_dispensed; delete from components; delete from customers";
            dsCommand.DeleteCommand.ExecuteNonQuery();
            // Reseeding to 0 means the next identity value in each listed table is 1. The list
            // also reseeds cans, colors, systems and products, which the first batch does not
            // delete from.
            dsCommand.DeleteCommand.CommandText = "DBCC CHECKIDENT ('Element_Stand', RESEED, 0);DBCC CHECKIDENT ('Formula_stand', RESEED, 0);" +
                "DBCC CHECKIDENT ('can_prefill', RESEED, 0);DBCC CHECKIDENT ('components', RESEED, 0);DBCC CHECKIDENT ('cans', RESEED, 0);" +
                "DBCC CHECKIDENT ('colors', RESEED, 0);DBCC CHECKIDENT ('systems', RESEED, 0);DBCC CHECKIDENT ('products', RESEED, 0);";
            dsCommand.DeleteCommand.ExecuteNonQuery();
            dsCommand.DeleteCommand.Connection.Close();
        }

        /// <summary>
        /// dt must have ColorantCode, ColorantName, Density and RGB columns. isDeleDB set to true
        /// clears the database before any row is read.
        /// </summary>
        public void ImportColorants(DataTable dt, bool isDeleDB)
        {
            if (isDeleDB)
            {
                DeleDataBase();
            }
            
            SqlConnection sqlConnection = new SqlConnection("Data Source =.;Initial Catalog = SollatraStandard;uid = sa");
            // Clone copies the columns but no rows, so rows queued with ImportRow keep the same
            // column names for the retry pass.
            DataTable deletedt = dt.Clone();
            
            insertCmd = new SqlCommand();
            insertCmd.Connection = sqlConnection;
            insertCmd.Connection.Open();
            insertCmd.CommandText = "insert into Components(Component_Code,Component_Name,Component_Kind,Component_Density,Component_Price,Component_Surcharge,Component_Note,Component_RGB)values(@component_code,@component_name,@component_kind,@component_density,@component_price,@component_surcharge,@component_note,@component_rgb)";
            SqlParameterCollection sqlPara = insertCmd.Parameters;


            // The parameters are created once and only their values change per row. They are bound
            // by name, so their order here need not match the SQL text.
            sqlPara.Add(new SqlParameter("@component_code", SqlDbType.NVarChar, 50));
            sqlPara.Add(new SqlParameter("@component_name", SqlDbType.NVarChar, 50));
            sqlPara.Add(new SqlParameter("@component_kind", SqlDbType.Int));
            sqlPara.Add(new SqlParameter("@component_density", SqlDbType.Float));
            sqlPara.Add(new SqlParameter("@component_price", SqlDbType.Float));
            sqlPara.Add(new SqlParameter("@component_rgb", SqlDbType.Int));
            sqlPara.Add(new SqlParameter("@component_note", SqlDbType.NVarChar, 50));
            sqlPara.Add(new SqlParameter("@component_surcharge", SqlDbType.Float));


            foreach (DataRow row in dt.Rows)
            {
                sqlPara["@component_code"].Value = row["ColorantCode"];
                sqlPara["@component_name"].Value = row["ColorantName"];
                sqlPara["@component_density"].Value = row["Density"];
                // Price, surcharge and kind are always sent as 0 and the note as an empty string,
                // whatever dt holds.
                sqlPara["@component_price"].Value = 0;

                // A blank RGB, such as "  " or a DBNull (whose ToString is empty), is stored as 0.
                // Any other value is passed as read and must convert to int.
                if (row["RGB"].ToString().Trim() == string.Empty)
                    sqlPara["@component_rgb"].Value = 0;
                else
                    sqlPara["@component_rgb"].Value = row["RGB"];

                sqlPara["@component_surcharge"].Value = 0;

                sqlPara["@component_note"].Value = string.Empty;
                sqlPara["@component_kind"].Value = 0;

                dsCommand.InsertCommand = insertCmd;
                dsCommand.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

                try
                {
                    dsCommand.InsertCommand.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    int errnum = ex.Number;
                    // Error 2601 queues the row for the delete-and-reinsert stage below, and the
                    // loop moves on to the next row.
                    if (errnum == 2601)
                    {
                        deletedt.ImportRow(row);
                        continue;
                    }
                    else if (errnum == 2627)
                    {
                        // Error 2627 drops the row silently; it is not queued and is not retried.
                        continue;
                    }
                    else
                    {
                        // Any other SQL error ends the whole import at this row and reaches the caller. Rows already
                        // inserted stay in the table, and queued rows are neither deleted nor
                        // re-inserted.
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            {
                

                {
                    // Both later stages run only when at least one row was queued. If none was,
                    // the method ends after the first loop.
                    if (deletedt.Rows.Count != 0)
                    {
                        deleteCmd = new SqlCommand();
                        deleteCmd.Connection = sqlConnection;
                        deleteCmd.CommandText = "delete from Components where Component_Code = @Component_Code and Component_Name = @Component_Name";
                        SqlParameterCollection sqlDel = deleteCmd.Parameters;
                        sqlDel.Add(new SqlParameter("@Component_Code", SqlDbType.VarChar));
                        sqlDel.Add(new SqlParameter("@Component_Name", SqlDbType.VarChar));

                        for (int i = 0; i < deletedt.Rows.Count; i++)
                        {
                            // The code is read by position from the first column of dt, while the
                            // name comes from the ColorantName column. Both are trimmed, unlike
                            // the values sent by the inserts.
                            sqlDel["@Component_Code"].Value = deletedt.Rows[i][0].ToString().Trim();
                            sqlDel["@Component_Name"].Value = deletedt.Rows[i]["ColorantName"].ToString().Trim();

                            // The connection is opened and closed once per queued row. After this
                            // loop it is closed, which is why the re-insert stage opens it again.
                            if (deleteCmd.Connection.State == ConnectionState.Closed)
                            {
                                deleteCmd.Connection.Open();
                            }
                            dsCommand.DeleteCommand = deleteCmd;
                            dsCommand.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;

                            try
                            {
                                // A failed delete is ignored and the loop goes on to the next
                                // queued row. The matching re-insert is still attempted later.
                                dsCommand.DeleteCommand.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {
                            }
                            deleteCmd.Connection.Close();
                        }
                    }
                    if (deletedt.Rows.Count != 0)
                    {
                        insertCmd.Connection = sqlConnection;
                        insertCmd.Connection.Open();
                        insertCmd.CommandText = "insert into Components(Component_Code,Component_Name,Component_Kind,Component_Density,Component_Price,Component_Surcharge,Component_Note,Component_RGB)values(@component_code,@component_name,@component_kind,@component_density,@component_price,@component_surcharge,@component_note,@component_rgb)";
                        // sqlPara already refers to insertCmd.Parameters, so Clear empties the
                        // command's own collection before the same eight parameters are added
                        // again.
                        sqlPara.Clear();
                        sqlPara = insertCmd.Parameters;


                        sqlPara.Add(new SqlParameter("@component_code", SqlDbType.NVarChar, 50));
                        sqlPara.Add(new SqlParameter("@component_name", SqlDbType.NVarChar, 50));
                        sqlPara.Add(new SqlParameter("@component_kind", SqlDbType.Int));
                        sqlPara.Add(new SqlParameter("@component_density", SqlDbType.Float));
                        sqlPara.Add(new SqlParameter("@component_price", SqlDbType.Float));
                        sqlPara.Add(new SqlParameter("@component_rgb", SqlDbType.Int));
                        sqlPara.Add(new SqlParameter("@component_note", SqlDbType.NVarChar, 50));
                        sqlPara.Add(new SqlParameter("@component_surcharge", SqlDbType.Float));


                        // ToList takes a snapshot of the queue, so rows appended during this loop
                        // are not visited again.
                        foreach (DataRow row in deletedt.Rows.Cast<DataRow>().ToList())
                        {
                            sqlPara["@component_code"].Value = row["ColorantCode"];
                            sqlPara["@component_name"].Value = row["ColorantName"];
                            sqlPara["@component_density"].Value = row["Density"];
                            sqlPara["@component_price"].Value = 0;

                            if (row["RGB"].ToString().Trim() == string.Empty)
                                sqlPara["@component_rgb"].Value = 0;
                            else
                                sqlPara["@component_rgb"].Value = row["RGB"];

                            sqlPara["@component_surcharge"].Value = 0;

                            sqlPara["@component_note"].Value = string.Empty;
                            sqlPara["@component_kind"].Value = 0;

                            dsCommand.InsertCommand = insertCmd;
                            dsCommand.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

                            try
                            {
                                dsCommand.InsertCommand.ExecuteNonQuery();
                            }
                            catch (SqlException ex)
                            {
                                int errnum = ex.Number;
                                if (errnum == 2601)
                                {
                                    // A row that fails again with 2601 is appended to deletedt,
                                    // but with the snapshot above it gets no further attempt, and
                                    // the method then ends.
                                    deletedt.ImportRow(row);
                                    continue;
                                }
                                else if (errnum == 2627)
                                {
                                    continue;
                                }
                                else
                                {
                                    // As in the first pass, any other SQL error stops the
                                    // re-insert at this row. Rows that were already deleted and
                                    // re-inserted stay as they are.
                                    throw;
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
                }
            
            }
        }
    }
}
