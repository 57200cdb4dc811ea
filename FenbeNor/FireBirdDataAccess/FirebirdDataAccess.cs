/*
 * Manages a per-user Firebird database file for order records: it works out where the file lives,
 * creates or deletes it, creates and drops tables from SQL scripts on disk, writes Orders rows and
 * reads them back into the CacheManager's local trade book. The constructor builds one connection
 * string and one connection and command, and every other method reuses them, opening the
 * connection at the start of a call and closing it at the end. The database has to exist before
 * CreateTable works, and the table before inserts, counts or cache loads. Errors are logged and
 * turned into false, zero or partial results rather than thrown.
 */
using FirebirdSql.Data.FirebirdClient;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

namespace FenbeNor.FireBirdDataAccess
{
    public class FirebirdDataAccess
    {


        /// <summary>
        /// One connection, one command and the last transaction are shared by every method; each
        /// call resets the command's text and connection, so two calls must not run at the same
        /// time on one instance.
        /// </summary>
        FbConnection objConnection;
        FbCommand objCommand;
        FbTransaction objTransaction;

        /// <summary>
        /// Holds the workspace folder during construction, then the full database file path taken
        /// back from the parsed connection string; IsDBPresent, CreateDB and DeleteDB all test this
        /// path.
        /// </summary>
        string strDBPath = string.Empty;
        string strConnectionString = string.Empty;



        public FirebirdDataAccess(string strDataSource, string strUserID, string strPassword)
        {
            try
            {
                // The folder is BaseDirectory\CFG\Workspace\ followed by the current user name, or
                // "default" when it is null or empty.
                strDBPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Workspace", string.IsNullOrEmpty(CacheManager.CacheManager.UserContext.UserName) ? "default" : CacheManager.CacheManager.UserContext.UserName);

                // The folder is created up front because creating the Firebird database fails if
                // its parent directory is missing.
                if (!string.IsNullOrEmpty(strDBPath) && !Directory.Exists(strDBPath))
                {
                    Directory.CreateDirectory(strDBPath);
                }


                strConnectionString = string.Format("User={0};Password={1};Database={2}.fdb;DataSource={3};Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=1", (string.IsNullOrEmpty(strUserID) ? "SYSDBA" : strUserID), (string.IsNullOrEmpty(strPassword) ? "masterkey" : strPassword), (!string.IsNullOrEmpty(CacheManager.CacheManager.UserContext.UserName) ? Path.Combine(strDBPath, CacheManager.CacheManager.UserContext.UserName) : Path.Combine(strDBPath, "default")), "localhost");


                FbConnectionStringBuilder objStringBuilder = new FbConnectionStringBuilder(strConnectionString);
                // Reading Database back through the builder turns strDBPath from the folder into
                // the exact file path Firebird will use, including the ".fdb" suffix.
                strDBPath = objStringBuilder.Database;

                objConnection = new FbConnection(strConnectionString);
                objCommand = new FbCommand();

                Log4FenbeNor.LogInformation("Initialised FirebirdDataAccess");

            }
            catch (Exception exc)
            {

                // Any failure here is only logged, so the connection and command can stay null and
                // later calls then fail inside their own try blocks.
                Log4FenbeNor.LogError(exc.ToString());
            }

        }

        /// <summary>
        /// Reports whether the database file is on disk; it never connects, so a present but
        /// damaged file still returns true.
        /// </summary>
        public bool IsDBPresent()
        {
            bool blnFileExists = false;
            try
            {
                if (File.Exists(strDBPath))
                {
                    blnFileExists = true;
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }

            return blnFileExists;
        }

        public bool CreateDB()
        {
            bool blnFileCreated = false;
            try
            {
                // When the file is missing it is created directly. When it already exists it is
                // deleted through DeleteDB and created again, so all existing data is lost. True
                // is returned only if the file exists after creation.
                if (!File.Exists(strDBPath))
                {
                    FbConnection.CreateDatabase(strConnectionString);
                    if (File.Exists(strDBPath))
                    {
                        blnFileCreated = true;
                    }
                    else
                    {
                        blnFileCreated = false;
                    }
                }

                else if (DeleteDB())//If exists delete and then check + create

                {
                    if (!File.Exists(strDBPath))
                    {
                        FbConnection.CreateDatabase(strConnectionString);
                        if (File.Exists(strDBPath))
                        {
                            blnFileCreated = true;
                        }
                        else
                        {
                            blnFileCreated = false;
                        }
                    }
                }
                else
                {
                    // Reached when the existing file could not be deleted, for example because it
                    // is still locked, so no new database is created.
                    blnFileCreated = false;
                }
            }
            catch (Exception exc)
            {

                Log4FenbeNor.LogError(exc.ToString());
            }

            if (blnFileCreated)
            {
                Log4FenbeNor.LogInformation(string.Format("ALL-TRADE Firebird DB : CREATED - {0}", strDBPath));
            }
            return blnFileCreated;
        }

        public DateTime GetDBCreationDate()
        {
            // Takes the path from the connection's Database value, not from strDBPath, and sits
            // outside any try block, so a missing file or an uninitialised connection reaches the
            // caller.
            return File.GetCreationTime(objConnection.Database);
        }

        /// <summary>
        /// Deletes the database file and returns true when the file is gone afterwards, including
        /// when it was never there.
        /// </summary>
        public bool DeleteDB()
        {
            bool blnFileDeleted = false;
            try
            {
                if (File.Exists(strDBPath))
                {
                    // Pooled attachments keep the database file open, so they are released first.
                    FbConnection.ClearPool(objConnection);
                    File.Delete(strDBPath);

                    if (!File.Exists(strDBPath))
                    {
                        blnFileDeleted = true;
                    }
                    else
                    {
                        blnFileDeleted = false;
                    }

                }
                else
                {
                    // A file that is already absent counts as deleted, which lets CreateDB carry
                    // on to create it.
                    blnFileDeleted = true;
                }
            }
            catch (Exception exc)
            {

                Log4FenbeNor.LogError(exc.ToString());
            }

            if (blnFileDeleted)
            {
                Log4FenbeNor.LogInformation(string.Format("ALL-TRADE Firebird DB : DELETED - {0}", strDBPath));
            }

            return blnFileDeleted;
        }

        /**
          *
          * <summary>
          * This method is responsible for creating 
          * a new table inside the database.
          * </summary>
          * <param name="strTableName">strTableName</param>
          * 
          * <returns>
          * bool returns true or false
          * representing whether table was 
          * created or not
          * </returns> 
          *
          * 
          * */

        public bool CreateTable(string strTableName)
        {
            bool blnTableAdded = false;
            try
            {
                // The script path is CFG\SqlScripts\Create<TableName>Table.sql. Lines are joined
                // with spaces and tabs turned into spaces so the text reaches Firebird as one
                // line. A missing script throws and is caught by the outer handler, which returns
                // false.
                string strCreateCommand = string.Join(" ", File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "SqlScripts", "Create" + strTableName + "Table.sql")));
                strCreateCommand = strCreateCommand.Replace("\t", " ");
                // CheckIfTableExists opens and closes the shared connection itself, so it has to
                // run before the Open below. When the table already exists nothing runs and false
                // is returned.
                if (!string.IsNullOrEmpty(strCreateCommand) && !CheckIfTableExists(strTableName))
                {
                    try
                    {
                        // The DDL runs in its own transaction and is committed before the
                        // connection is closed in the finally block.
                        objConnection.Open();
                        objTransaction = objConnection.BeginTransaction();

                        objCommand.CommandType = System.Data.CommandType.Text;
                        objCommand.CommandText = strCreateCommand;
                        objCommand.Connection = objConnection;
                        objCommand.Transaction = objTransaction;
                        objCommand.ExecuteNonQuery();
                        objTransaction.Commit();
                        blnTableAdded = true;
                    }
                    catch (Exception exc)
                    {
                        // A failed CREATE is rolled back and the method returns false. If the
                        // rollback itself throws, the outer catch logs that error.
                        Log4FenbeNor.LogError("INNER >> " + exc.ToString());
                        objTransaction.Rollback();
                    }
                    finally
                    {
                        objConnection.Close();
                    }
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
            return blnTableAdded;

        }

        /// <summary>
        /// Looks the name up in the Firebird system table rdb$relations. The name must match the
        /// stored form, and Firebird stores unquoted identifiers in upper case. A query error is
        /// logged and reported as "not found".
        /// </summary>
        private bool CheckIfTableExists(string strTableName = "ORDERS")
        {
            bool blnTableExists = false;
            try
            {
                objConnection.Open();

                objCommand.CommandType = System.Data.CommandType.Text;
                objCommand.CommandText = "select 1 from rdb$relations where rdb$relation_name = @TableName";
                objCommand.Parameters.Clear();
                objCommand.Parameters.AddWithValue("@TableName", strTableName);
                objCommand.Connection = objConnection;
                var objResult = objCommand.ExecuteScalar();
                // ExecuteScalar returns null when the query finds no row, so any non-null result
                // means the table exists.
                if (objResult == null)
                {
                    blnTableExists = false;
                }
                else
                {
                    blnTableExists = true;
                }

            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
            finally
            {
                // The connection may already be closed if Open threw, so Close is only called when
                // it is open.
                if (objConnection.State == System.Data.ConnectionState.Open)
                    objConnection.Close();
            }

            return blnTableExists;

        }

        public bool DropTable(string strTableName = "ORDERS")
        {
            bool blnTableDropped = false;
            try
            {
                // Unlike the other scripts, this one is read directly from the application base
                // directory rather than from CFG\SqlScripts.
                string strDropCommand = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "DropTable.sql");
                // Every occurrence of the literal token "tblname" in the script becomes the given
                // table name.
                strDropCommand = strDropCommand.Replace("tblname", strTableName);

                objConnection.Open();
                objTransaction = objConnection.BeginTransaction();

                objCommand.CommandType = System.Data.CommandType.Text;
                objCommand.Connection = objConnection;
                objCommand.Transaction = objTransaction;
                objCommand.CommandText = strDropCommand;
                objCommand.ExecuteNonQuery();
                objTransaction.Commit();
                blnTableDropped = true;

            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
                // The rollback has its own try so that a rollback failure is logged instead of
                // escaping; the connection is still closed in the finally block.
                try
                {
                    if (objTransaction != null)
                        objTransaction.Rollback();
                }
                catch (Exception excRollback)
                {
                    Log4FenbeNor.LogError(excRollback.ToString());
                }
            }
            finally
            {
                objConnection.Close();
            }

            return blnTableDropped;
        }

        /// <summary>
        /// Removes every CR, LF, CRLF, Unicode line separator (U+2028) and paragraph separator
        /// (U+2029) without putting a space in their place, so "a\r\nb" becomes "ab". Null or empty
        /// input is returned unchanged.
        /// </summary>
        string RemoveLineEndings(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            string lineSeparator = ((char)0x2028).ToString();
            string paragraphSeparator = ((char)0x2029).ToString();

            return value.Replace("\r\n", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).Replace(lineSeparator, string.Empty).Replace(paragraphSeparator, string.Empty);
        }



        /// <summary>
        /// Runs the GetLatestValue.sql script against the given table and column and returns its
        /// single result as a long. Any error is logged and 0 is returned.
        /// </summary>
        public long GetLatestValue(string strTableName = "ORDERS", string strColumnName = "SequenceNumber")
        {
            long lngLastSequenceNumber = 0;
            try
            {
                string strGetLatestValueCommand = string.Join(" ", File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "SqlScripts", "GetLatestValue.sql")));
                strGetLatestValueCommand = strGetLatestValueCommand.Replace("\t", " ");
                // The tokens "colName" and "tblName" are replaced in that order, as plain text,
                // throughout the script.
                strGetLatestValueCommand = strGetLatestValueCommand.Replace("colName", strColumnName);
                strGetLatestValueCommand = strGetLatestValueCommand.Replace("tblName", strTableName);
                objConnection.Open();

                objCommand.CommandType = System.Data.CommandType.Text;
                objCommand.CommandText = strGetLatestValueCommand;
                objCommand.Connection = objConnection;
                // A null scalar converts to 0. A database NULL (DBNull) makes Convert.ToInt64
                // throw, and the catch then also returns 0, so an empty table and a failed query
                // give the same result.
                lngLastSequenceNumber = Convert.ToInt64(objCommand.ExecuteScalar());
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
            finally
            {
                if (objConnection.State == System.Data.ConnectionState.Open)
                    objConnection.Close();
            }
            return lngLastSequenceNumber;
        }

        /// <summary>
        /// Works like GetLatestValue with the GetRowCount.sql script and only the "tblName" token.
        /// It returns 0 on any error.
        /// </summary>
        public int GetRowCount(string strTableName = "ORDERS")
        {
            int intCount = 0;
            try
            {
                string strGetRowCountCommand = string.Join(" ", File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "SqlScripts", "GetRowCount.sql")));
                strGetRowCountCommand = strGetRowCountCommand.Replace("\t", " ");
                strGetRowCountCommand = strGetRowCountCommand.Replace("tblName", strTableName);
                objConnection.Open();

                objCommand.CommandType = System.Data.CommandType.Text;
                objCommand.CommandText = strGetRowCountCommand;
                objCommand.Connection = objConnection;
                // As with GetLatestValue, a null scalar gives 0 and a DBNull result throws and is
                // logged, which also leaves 0.
                intCount = Convert.ToInt32(objCommand.ExecuteScalar());
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
            finally
            {
                if (objConnection.State == System.Data.ConnectionState.Open)
                    objConnection.Close();
            }
            return intCount;
        }

        /// <summary>
        /// Writes every order in the list in one transaction by running the
        /// InsertInto&lt;TableName&gt;.sql script once per order with fresh parameters. A failure
        /// on any row rolls the whole batch back.
        /// </summary>
        public int InsertDataIntoTable(List<Orders> lstOrders, string strTableName = "ORDERS")
        {
            int intCount = 0;
            // The script is read outside the try block, so a missing InsertInto<TableName>.sql
            // file throws to the caller instead of being logged.
            string strInsertCommand = string.Join(" ", File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "SqlScripts", "InsertInto" + strTableName + ".sql")));
            strInsertCommand = strInsertCommand.Replace("\t", " ");

            try
            {
                objConnection.Open();
                // Using one transaction for the whole list means either all rows are committed or,
                // after a failure, none are kept.
                objTransaction = objConnection.BeginTransaction();

                objCommand.CommandText = strInsertCommand;
                objCommand.Transaction = objTransaction;

                // A null list throws here, which is caught and logged and gives a result of 0. An
                // empty list commits an empty transaction and also returns 0.
                foreach (var objOrders in lstOrders)
                {
                    objCommand.Parameters.Clear();
                    // Parameter names must match the placeholders in the insert script. ChannelID
                    // is sent as text while the other values keep their property types.
                    objCommand.Parameters.AddWithValue("@ChannelID", objOrders.ChannelID.ToString());
                    objCommand.Parameters.AddWithValue("@SequenceNumber", objOrders.SequenceNumber);
                    objCommand.Parameters.AddWithValue("@DealerID", objOrders.DealerID);
                    objCommand.Parameters.AddWithValue("@RecSize", objOrders.RecSize);
                    objCommand.Parameters.AddWithValue("@OrderID", objOrders.OrderID);
                    objCommand.Parameters.AddWithValue("@SecondaryOrderID", objOrders.SecondaryOrderID);
                    objCommand.Parameters.AddWithValue("@ClientOrderID", objOrders.ClientOrderID);
                    objCommand.Parameters.AddWithValue("@TradeID", objOrders.TradeID);
                    objCommand.Parameters.AddWithValue("@ExchTradeRefID", objOrders.ExchTradeRefID);
                    objCommand.Parameters.AddWithValue("@ClientID", objOrders.ClientID);
                    objCommand.Parameters.AddWithValue("@Symbol", objOrders.Symbol);
                    objCommand.Parameters.AddWithValue("@Product", objOrders.Product);
                    objCommand.Parameters.AddWithValue("@CiffCode", objOrders.CiffCode);
                    objCommand.Parameters.AddWithValue("@ExDestination", objOrders.ExDestination);
                    objCommand.Parameters.AddWithValue("@CashMargin", objOrders.CashMargin);
                    objCommand.Parameters.AddWithValue("@Price", objOrders.Price);
                    objCommand.Parameters.AddWithValue("@AvgExecutedPrice", objOrders.AvgExecutedPrice);
                    objCommand.Parameters.AddWithValue("@TradedQty", objOrders.TradedQty);
                    objCommand.Parameters.AddWithValue("@RemainingQty", objOrders.RemainingQty);
                    objCommand.Parameters.AddWithValue("@ExecutedQty", objOrders.ExecutedQty);
                    objCommand.Parameters.AddWithValue("@OrderType", objOrders.OrderType);
                    objCommand.Parameters.AddWithValue("@Side", objOrders.Side);
                    objCommand.Parameters.AddWithValue("@OrderCapacity", objOrders.OrderCapacity);
                    objCommand.Parameters.AddWithValue("@TimeInForce", objOrders.TimeInForce);
                    objCommand.Parameters.AddWithValue("@OrderStatus", objOrders.OrderStatus);
                    objCommand.Parameters.AddWithValue("@SettlementNo", objOrders.SettlementNo);
                    objCommand.Parameters.AddWithValue("@SettlorID", objOrders.SettlorID);
                    objCommand.Parameters.AddWithValue("@ContraBrokerID", objOrders.ContraBrokerID);

                    objCommand.Parameters.AddWithValue("@BrokerClientType", objOrders.BrokerClientType);
                    objCommand.Parameters.AddWithValue("@ExchLMDate", objOrders.ExchLMDate);
                    objCommand.Parameters.AddWithValue("@ExchLMTime", objOrders.ExchLMTime);
                    objCommand.Parameters.AddWithValue("@TransactionDate", objOrders.TransactionDate);
                    objCommand.Parameters.AddWithValue("@TransactionTime", objOrders.TransactionTime);
                    objCommand.Parameters.AddWithValue("@Accruedinterest", objOrders.AccruedInterest);
                    objCommand.Parameters.AddWithValue("@Yield", objOrders.Yield);
                    objCommand.Parameters.AddWithValue("@ExecutedYield", objOrders.ExecutedYield);
                    objCommand.Parameters.AddWithValue("@ConvertedPrice", objOrders.ConvertedPrice);
                    objCommand.Parameters.AddWithValue("@ConvertedValue", objOrders.ConvertedValue);

                    objCommand.Connection = objConnection;

                    // intCount counts statements run so far; it is returned whether or not the
                    // commit below is reached.
                    objCommand.ExecuteNonQuery();
                    intCount++;
                }
                // The commit happens only after every row has run without error.
                objTransaction.Commit();
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
                // The rollback is guarded so that a second failure is logged rather than thrown
                // out of the catch block.
                try
                {
                    if (objTransaction != null)
                        objTransaction.Rollback();
                }
                catch (Exception excRollback)
                {
                    Log4FenbeNor.LogError(excRollback.ToString());
                }
            }
            finally
            {
                if (objConnection.State == System.Data.ConnectionState.Open)
                    objConnection.Close();
            }
            return intCount;
        }


        /// <summary>
        /// Wraps a single order in a one-item list and reuses the list overload, so the same
        /// script, transaction and counting rules apply.
        /// </summary>
        public int InsertDataIntoTable(Orders orders, string strTableName = "ORDERS")
        {
            int intCount = 0;
            // A null order returns 0 without opening the connection or reading the script.
            if (orders != null)
            {
                List<Orders> lstOrders = new List<Orders>();
                lstOrders.Add(orders);
                intCount = InsertDataIntoTable(lstOrders, strTableName);
            }
            return intCount;
        }

        /// <summary>
        /// Reads every row of the table, rebuilds an Orders object from each one and adds it to the
        /// CacheManager's local trade book. Returns how many rows were added.
        /// </summary>
        public int UpdateCacheFromDB(string strTableName = "ORDERS")
        {
            int intCount = 0;

            try
            {
                // The table name is placed straight into the SQL text, and all columns are read by
                // name below, so the table must have every column the mapping uses.
                string strSelectCommand = string.Format("Select * From {0}", strTableName);
                objConnection.Open();
                objCommand.CommandType = System.Data.CommandType.Text;
                objCommand.CommandText = strSelectCommand;
                objCommand.Connection = objConnection;


                // The reader is disposed before the finally block closes the shared connection.
                using (FbDataReader objDataReader = objCommand.ExecuteReader())
                {
                    while (objDataReader.Read())
                    {

                        Orders Orders = new Orders();

                        // ChannelID goes through Convert.ToInt32, so a NULL in that column throws
                        // and ends the load. The other numeric columns go through CacheManager's
                        // GetLongValue and GetDoubleValue helpers instead.
                        Orders.ChannelID = Convert.ToInt32(objDataReader["ChannelID"]);

                        Orders.SequenceNumber = CacheManager.CacheManager.GetLongValue(objDataReader["SequenceNumber"]);

                        Orders.DealerID = objDataReader["DealerID"].ToString();

                        Orders.RecSize = CacheManager.CacheManager.GetLongValue(objDataReader["RecSize"]);

                        Orders.OrderID = objDataReader["OrderID"].ToString();

                        Orders.SecondaryOrderID = objDataReader["SecondaryOrderID"].ToString();

                        Orders.ClientOrderID = objDataReader["ClientOrderID"].ToString();

                        Orders.TradeID = objDataReader["TradeID"].ToString();

                        Orders.ExchTradeRefID = objDataReader["ExchTradeRefID"].ToString();

                        Orders.ClientID = objDataReader["ClientID"].ToString();

                        Orders.Symbol = objDataReader["Symbol"].ToString();

                        Orders.Product = objDataReader["Product"].ToString();

                        Orders.CiffCode = objDataReader["CiffCode"].ToString();

                        Orders.ExDestination = objDataReader["ExDestination"].ToString();

                        Orders.CashMargin = objDataReader["CashMargin"].ToString();

                        Orders.Price = CacheManager.CacheManager.GetDoubleValue(objDataReader["Price"]);

                        Orders.AvgExecutedPrice = CacheManager.CacheManager.GetDoubleValue(objDataReader["AvgExecutedPrice"]);

                        Orders.TradedQty = CacheManager.CacheManager.GetLongValue(objDataReader["TradedQty"]);

                        Orders.RemainingQty = CacheManager.CacheManager.GetLongValue(objDataReader["RemainingQty"]);

                        Orders.ExecutedQty = CacheManager.CacheManager.GetLongValue(objDataReader["ExecutedQty"]);

                        Orders.OrderType = objDataReader["OrderType"].ToString();

                        Orders.Side = objDataReader["Side"].ToString();

                        Orders.OrderCapacity = objDataReader["OrderCapacity"].ToString();

                        Orders.TimeInForce = objDataReader["TimeInForce"].ToString();

                        Orders.OrderStatus = objDataReader["OrderStatus"].ToString();

                        Orders.SettlementNo = CacheManager.CacheManager.GetLongValue(objDataReader["SettlementNo"]);

                        Orders.SettlorID = objDataReader["SettlorID"].ToString();

                        Orders.ContraBrokerID = objDataReader["ContraBrokerID"].ToString();

                        Orders.BrokerClientType = objDataReader["BrokerClientType"].ToString();

                        Orders.ExchLMDate = CacheManager.CacheManager.GetLongValue(objDataReader["ExchLMDate"]);

                        Orders.ExchLMTime = CacheManager.CacheManager.GetLongValue(objDataReader["ExchLMTime"]);

                        Orders.TransactionDate = CacheManager.CacheManager.GetLongValue(objDataReader["TransactionDate"]);

                        Orders.TransactionTime = CacheManager.CacheManager.GetLongValue(objDataReader["TransactionTime"]);

                        Orders.AccruedInterest = CacheManager.CacheManager.GetDoubleValue(objDataReader["Accruedinterest"]);

                        Orders.Yield = CacheManager.CacheManager.GetDoubleValue(objDataReader["Yield"]);

                        Orders.ExecutedYield = CacheManager.CacheManager.GetDoubleValue(objDataReader["ExecutedYield"]);

                        Orders.ConvertedPrice = CacheManager.CacheManager.GetLongValue(objDataReader["ConvertedPrice"]);

                        Orders.ConvertedValue = CacheManager.CacheManager.GetLongValue(objDataReader["ConvertedValue"]);

                        // Each row goes into the cache as soon as it is read, so if a later row
                        // fails, the rows already added stay cached and are included in the count
                        // returned.
                        CacheManager.CacheManager.AddLocalTradeBookCache(Orders);
                        intCount++;
                        // The per-row trace is written only when
                        // CacheManager.EnableMessageParserLog is set; intCount here is the 1-based
                        // position of the row just added.
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                            Log4FenbeNor.LogInformation(string.Format("ALL-TRADE : DB row {0} Insert into LocalTradeBookCache : ChannelID={1} DealerID={2} ClientID={3} TradeID={4} TradedQty={5} Price={6} UniqueSymbol={7} ExchangeSymbol={8} Side={9} : SequenceNumber={10}", intCount, Orders.ChannelID, Orders.DealerID, Orders.ClientID, Orders.TradeID, Orders.TradedQty, Orders.Price, Orders.UniqueSymbol, Orders.ExchangeSymbol, Orders.Side, Orders.SequenceNumber));



                    }
                }


            }
            catch (Exception exc)
            {
                // Only the exception message is logged here, not the full stack trace that the
                // other methods log.
                Log4FenbeNor.LogError(exc.Message);
            }
            finally
            {
                if (objConnection.State == System.Data.ConnectionState.Open)
                    objConnection.Close();
            }
            return intCount;
        }

    }
}
