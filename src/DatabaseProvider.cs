/*
 * Wraps a single SQLite file under the application's startup folder and gives static helpers to
 * create it, run ad-hoc selects, and create, insert, update, delete, list and search rows of the
 * CommandTbl table. Every method opens its own connection from the shared connection string, does
 * one statement, and closes the connection in both the catch and the finally block. Failures never
 * reach the caller: the exception is written to the log folder through LogService, and the method
 * returns an empty table, false or 0 instead. Callers are expected to run CreateDatabase and
 * CreateCommandTbl before the CommandTbl helpers.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DralaTra
{
    public class DatabaseProvider
    {
        // Define the database Connection and other members
        public static string connectionString = @"Data Source=" + Application.StartupPath + "\\Data\\Utility.sqlite;Version=3;datetimeformat=CurrentCulture;";
        /// <summary>
        /// Folder handed to LogService.Write by every catch block; it ends with a backslash so file
        /// names can be appended directly.
        /// </summary>
        static public string logFolder = Application.StartupPath + @"\Log\";

        // Create the database
        public static void CreateDatabase()
        {
            // Only creates an empty file when none exists, so an existing database and its tables
            // are left untouched on every start.
            if (!System.IO.File.Exists(Application.StartupPath + "\\Data\\Utility.sqlite"))
            {
                SQLiteConnection.CreateFile(Application.StartupPath + "\\Data\\Utility.sqlite");
            }
        }

        // Run a select query
        public static DataTable Select(string query)
        {
            // The connection is not wrapped in a using block; the finally block below is what
            // guarantees it is closed on success and failure alike.
            SQLiteConnection sconn = new SQLiteConnection(connectionString);
            DataTable dt = new DataTable();

            try
            {
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, sconn))
                {
                    sconn.Open();
                    // Fill runs whatever text the caller passes, so the query must be complete
                    // SQL; the resulting columns are whatever the statement returns.
                    adapter.Fill(dt);
                    sconn.Close();
                }
            }
            catch (Exception ex)
            {
                sconn.Close();

                try
                {
                    LogService log = new LogService();
                    // The message is two blank lines, the timestamp, the exception type, the
                    // message, and the part of the stack trace from its last space onward. If the
                    // trace is null or has no space, Substring throws, and the empty catch below
                    // drops that too, so nothing is logged.
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }
            // On failure this is the table as it stood when the exception hit: usually empty, so
            // callers cannot tell an error from a query with no rows.
            return dt;
        }

        // Check if the table is created
        public static bool CheckTableIsExist(string name)
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);

            // Initialize the count and return it
            int count = 0;

            try
            {
                // sqlite_master lists every schema object; filtering on type='table' keeps an
                // index or view with the same name from counting as the table.
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@Name", sconn))
                {
                    sconn.Open();

                    cmd.Parameters.Add("@Name", DbType.String).Value = name;

                    // ExecuteScalar yields the single count value; for example one matching table
                    // gives 1, so the method returns true.
                    count = Convert.ToInt32(cmd.ExecuteScalar());

                    sconn.Close();

                    return (count > 0);
                }
            }
            catch (Exception ex)
            {
                sconn.Close();

                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }

                // Reached only on error; count is still 0 unless the query finished before the
                // failure, so a failed check normally reports the table as missing.
                return (count > 0);
            }
            finally
            {
                sconn.Close();
            }
        }

        // Create the command table
        public static void CreateCommandTbl()
        {
            // Checking first avoids running CREATE TABLE against an existing table, which SQLite
            // would reject with an error.
            bool exist = CheckTableIsExist("CommandTbl");

            if (!exist)
            {
                SQLiteConnection sconn = new SQLiteConnection(connectionString);

                try
                {
                    // Id is the only constrained column; AUTOINCREMENT keeps ids growing and never
                    // reuses the id of a deleted row. IsDefault is stored as text, not as a
                    // boolean.
                    using (SQLiteCommand cmd = new SQLiteCommand("create table CommandTbl (" +
                                                                    "Id INTEGER PRIMARY KEY AUTOINCREMENT," +
                                                                    "Command TEXT ," +
                                                                    "Interval INTEGER ," +
                                                                    "Priority INTEGER ," +
                                                                    "IsDefault TEXT," +
                                                                    "SuccessResponse TEXT)", sconn))
                    {
                        sconn.Open();
                        cmd.ExecuteNonQuery();
                        sconn.Close();
                    }
                }
                catch (Exception ex)
                {
                    sconn.Close();

                    try
                    {
                        LogService log = new LogService();
                        log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                    }
                    catch { }
                }
                finally
                {
                    sconn.Close();
                }
            }
        }

        // Insert rows to command table
        public static int CommandTblInsert(string command, int interval, int priority, string isDefault, string successResponse)
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);

            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("insert into " +
                                                                           "CommandTbl (Command,Interval,Priority,IsDefault,SuccessResponse) " +
                                                                                "values(@Command,@Interval,@Priority,@IsDefault,@SuccessResponse)", sconn))
                {
                    sconn.Open();

                    // Parameters are matched by name, so the order of these Add calls need not
                    // follow the column list in the statement.
                    cmd.Parameters.Add("@Command", DbType.String).Value = command;
                    cmd.Parameters.Add("@SuccessResponse", DbType.String).Value = successResponse;
                    cmd.Parameters.Add("@Interval", DbType.Int32).Value = interval;
                    cmd.Parameters.Add("@Priority", DbType.Int32).Value = priority;
                    cmd.Parameters.Add("@IsDefault", DbType.String).Value = isDefault;

                    int result = cmd.ExecuteNonQuery();

                    sconn.Close();

                    // ExecuteNonQuery returns the number of rows changed, which is 1 for a
                    // successful single-row insert.
                    return result;
                }
            }
            catch (Exception ex)
            {
                sconn.Close();

                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }

            // Reached only after an exception has been logged, so 0 means the insert failed.
            return 0;

        }

        // Update rows to command table
        public static int CommandTblUpdate(string command, int interval, int priority, string isDefault,string successResponse, int id)
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);

            try
            {
                // Every column except Id is overwritten, so callers must pass the full row, not
                // just the fields that changed.
                using (SQLiteCommand cmd = new SQLiteCommand("update " +
                                                                            "CommandTbl " +
                                                                            "set " +
                                                                               "Command = @Command , " +
                                                                                "Interval = @Interval , " +
                                                                                "SuccessResponse = @SuccessResponse , " +
                                                                                "Priority = @Priority ," +
                                                                                "IsDefault = @IsDefault " +
                                                                            "where Id = @Id", sconn))
                {
                    sconn.Open();

                    cmd.Parameters.Add("@Id", DbType.Int32).Value = id;
                    cmd.Parameters.Add("@Command", DbType.String).Value = command;
                    cmd.Parameters.Add("@SuccessResponse", DbType.String).Value = successResponse;
                    cmd.Parameters.Add("@IsDefault", DbType.String).Value = isDefault;
                    cmd.Parameters.Add("@Interval", DbType.Int32).Value = interval;
                    cmd.Parameters.Add("@Priority", DbType.Int32).Value = priority;

                    int result = cmd.ExecuteNonQuery();

                    sconn.Close();

                    // Returns 1 when the row was found and 0 when no row has that Id; a failure
                    // also ends with 0, so the two cases look the same to the caller.
                    return result;
                }
            }
            catch (Exception ex)
            {
                sconn.Close();

                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }

            return 0;
        }

        // Delete command table rows
        public static int CommandTblDelete(int id)
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);

            try
            {
                // Deletes at most one row because Id is the primary key.
                using (SQLiteCommand cmd = new SQLiteCommand("delete from CommandTbl where Id = @Id", sconn))
                {
                    sconn.Open();
                    cmd.Parameters.Add("@Id", DbType.Int32).Value = id;

                    int result = cmd.ExecuteNonQuery();

                    sconn.Close();

                    // 1 when a row was removed, 0 when the Id was absent; the fallback return
                    // below also gives 0 after an error.
                    return result;
                }
            }
            catch (Exception ex)
            {
                sconn.Close();

                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }

            return 0;
        }

        // Select Command table
        public static DataTable CommandTblSelect()
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);
            DataTable dt = new DataTable();

            try
            {
                // Returns every column and row in whatever order SQLite produces, with no ordering
                // guarantee.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from CommandTbl", sconn))
                {
                    sconn.Open();
                    adapter.Fill(dt);
                    sconn.Close();
                }
            }
            catch (Exception ex)
            {
                sconn.Close();
                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }
            return dt;
        }

        // Select Command table with order by Prioirty.
        public static DataTable CommandTblSelectOrderByPriority()
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);
            DataTable dt = new DataTable();

            try
            {
                // Ascending order puts the smallest Priority value first; rows with equal priority
                // come back in no defined order.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from CommandTbl order by Priority asc ", sconn))
                {
                    sconn.Open();
                    adapter.Fill(dt);
                    sconn.Close();
                }
            }
            catch (Exception ex)
            {
                sconn.Close();
                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }
            return dt;
        }



        // Select Command table Search
        public static DataTable CommandTblSearch(string search)
        {
            SQLiteConnection sconn = new SQLiteConnection(connectionString);
            DataTable dt = new DataTable();

            try
            {
                // The same text is compared for equality with Id, IsDefault, Interval and Priority
                // and matched as a substring in Command and SuccessResponse. Because the integer
                // columns have numeric affinity, SQLite converts a numeric search text before
                // comparing; for example "5" matches Id 5, Interval 5 or Priority 5, and any
                // command containing "5".
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from CommandTbl where " +
                                                                                    "Id = @Exact " +
                                                                                    "or IsDefault = @Exact " +
                                                                                    " or Interval = @Exact " +
                                                                                    " or Priority = @Exact " +
                                                                                "or Command LIKE @Search " +
                                                                                "or SuccessResponse LIKE @Search ", sconn))
                {
                    sconn.Open();
                    // A null search throws here; the exception is logged and the table comes back
                    // empty.
                    adapter.SelectCommand.Parameters.Add("@Exact", DbType.String).Value = search.ToString();
                    // Wrapping in % makes LIKE match anywhere in the text, ASCII letters without
                    // regard to case. A % or _ typed by the user is not escaped and acts as a
                    // wildcard.
                    adapter.SelectCommand.Parameters.Add("@Search", DbType.String).Value = "%" + search + "%";
                    adapter.Fill(dt);
                    sconn.Close();
                }
            }
            catch (Exception ex)
            {
                sconn.Close();

                try
                {
                    LogService log = new LogService();
                    log.Write(logFolder, Environment.NewLine + Environment.NewLine + DateTime.Now + "     " + ex.GetType() + Environment.NewLine + ex.Message + ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(' ')));
                }
                catch { }
            }
            finally
            {
                sconn.Close();
            }
            return dt;
        }

    }
}
