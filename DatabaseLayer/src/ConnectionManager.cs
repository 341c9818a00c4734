/*
 * Holds one process-wide database connection in static fields and hands out provider-specific
 * ADO.NET objects for it. A set_dbms_info method must run first: it builds a connection string,
 * creates the matching SqlConnection, OdbcConnection or SQLiteConnection, and records the provider
 * in dBType. Every later helper branches on dBType and casts Connection_ to that provider's class,
 * so the two fields have to stay in step. The transaction, adapter and command helpers number each
 * statement and append it to the LogManger log.
 */
namespace DatabaseLayer
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Data.SqlClient;
    using System.Data.SQLite;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Models a connection to a database, regardless of the type of RDBMS supported and abstracts above all employed strategies that depend on the underlying DBMS.
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// Every set_dbms_info method sets this to "1.0"; nothing else in this file reads it.
        /// </summary>
        public static string Version_;

        /// <summary>
        /// Picks the provider branch in each helper below; a value outside these three reaches the
        /// final else and throws.
        /// </summary>
        public enum DBType
        {
            ODBC,
            MSSQL,
            SQLite
        }

        #region 연결 설정 구간
        /// <summary>
        /// dbms_type의 값에 맞추어 DB connection 객체를 생성한다.
        /// </summary>
        public static DbConnection Connection_;
        /// <summary>
        /// Must name the runtime class of Connection_, because the helpers cast Connection_ to that
        /// class and a mismatch throws InvalidCastException. Before any setup call it is ODBC, the
        /// enum's first value.
        /// </summary>
        public static DBType dBType;
        /// <summary>
        /// Every setup variant takes the same steps: build a connection string, create the
        /// provider's connection object without opening it, set Version_ and dBType, and replace
        /// LogManger_ so that the log starts empty and is numbered from 1 again.
        /// </summary>
        public static void set_dbms_info_sqlserver()
        {
            string connection_string = "Data Source=203.0.113.10;Initial Catalog=HedgeTestSystem;Persist Security Info=True;User ID=sa;Password=YOUR_PASSWORD";
            Connection_ = new SqlConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.MSSQL;

            LogManger_ = new LogManger();
        }
        /// <summary>
        /// Same as the parameterless local variant, except that the catalog comes from dbname,
        /// which is inserted into the string as given.
        /// </summary>
        public static void set_dbms_info_local_sqlserver(string dbname)
        {
            string connection_string = "Data Source=(local);Initial Catalog=" + dbname + ";Persist Security Info=True;User ID=app_user;Password=YOUR_PASSWORD";
            Connection_ = new SqlConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.MSSQL;

            LogManger_ = new LogManger();
        }

        /// <summary>
        /// 터미널 개발용 DB.
        /// </summary>
        public static void set_dbms_info_local_sqlserver()
        {
            string connection_string = "Data Source=(local);Initial Catalog=HedgeTestSystem;Persist Security Info=True;User ID=sa;Password=YOUR_PASSWORD";
            Connection_ = new SqlConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.MSSQL;

            LogManger_ = new LogManger();
        }

        /// <summary>
        /// Targets a fixed remote SQL Server; the catalog comes from dbname.
        /// </summary>
        public static void set_dbms_info_gpu_sqlserver(string dbname)
        {
            string connection_string = "Data Source=10.33.5.164;Initial Catalog=" + dbname + ";Persist Security Info=True;User ID=exceladdin;Password=YOUR_PASSWORD";
            Connection_ = new SqlConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.MSSQL;

            LogManger_ = new LogManger();
        }

        /// <summary>
        /// Connects through an ODBC data source name, so the server and driver come from that DSN's
        /// settings. With dBType set to ODBC, transactStart sends START TRANSACTION and
        /// bind_parameters rewrites placeholders to positional '?' markers.
        /// </summary>
        public static void set_dbms_info()
        {
            string connection_string = "DSN=HedgeTestDB;Database=HedgeTestSystem;UID=sa;PWD=YOUR_PASSWORD";
            Connection_ = new OdbcConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.ODBC;

            LogManger_ = new LogManger();
        }
        /// <summary>
        /// Also connects over ODBC through a DSN, so the helpers treat it exactly like
        /// set_dbms_info.
        /// </summary>
        public static void set_dbms_info_mariadb()
        {
            string connection_string = "DSN=Hedge;Database=hedge;UID=sa;PWD=YOUR_PASSWORD";
            Connection_ = new OdbcConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.ODBC;

            LogManger_ = new LogManger();
        }

        /// <summary>
        /// Reaches a SQLite file through an ODBC DSN, so it takes the ODBC branches (START
        /// TRANSACTION and '?' markers), not the SQLite ones.
        /// </summary>
        public static void set_dbms_info_odbc_sqlite()
        {
            string connection_string = "DSN=HedgeTestDB_sqlite;";
            Connection_ = new OdbcConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.ODBC;

            LogManger_ = new LogManger();
        }

        /// <summary>
        /// Uses the native SQLite provider, with dbfile_path placed unquoted as the Data Source.
        /// </summary>
        public static void set_dbms_info_sqlite(string dbfile_path)
        {
            string connection_string = "Data Source=" + dbfile_path + ";";
            Connection_ = new SQLiteConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.SQLite;

            LogManger_ = new LogManger();
        }

        /// <summary>
        /// Attaches an .mdf file to a LocalDB instance using Windows integrated security; dBType is
        /// MSSQL, so the SqlClient branches apply.
        /// </summary>
        public static void set_dbms_info_sqlserver_mdf_file(string dbfile_path)
        {
            string connection_string = "data source=(LocalDB)\\v11.0;attachdbfilename=" + dbfile_path + ";integrated security=True;connect timeout=30;";
            Connection_ = new SqlConnection(connection_string);
            Version_ = "1.0";

            dBType = DBType.MSSQL;

            LogManger_ = new LogManger();
        }

        #endregion

        /// <summary>
        /// Created once here and replaced by every set_dbms_info call.
        /// </summary>
        public static LogManger LogManger_ = new LogManger();


        public ConnectionManager()
        {

        }

        public static void  setConnectionString(String connString)
        {

        }

        /// <summary> 
        /// 임시용으로 만들어서 실제 사용하지 않음.
        /// </summary> 
        public static void test()
        {
            string query = "";
            DataTable tbl = new DataTable();
            var adapter = get_adapter(query);

            adapter.Fill(tbl);
        }


        /// <summary>
        /// 이 프로그램에서 사용하는 트랜잭션 방식은 START TRANSACTION(SQL Server, SQLite는 BEGIN TRANSACTION) - ~ - ~ - COMMIT으로 마무리된다.
        /// </summary>
        public static void transactStart()
        {
            // The statement is sent as plain SQL on the shared connection, not through a
            // DbTransaction object. The transaction therefore stays open until commit sends COMMIT
            // on the same connection, and the connection must already be open because
            // ExecuteNonQuery does not open it.
            string stq = dBType == DBType.ODBC ? "START TRANSACTION" : "BEGIN TRANSACTION";
            LogManger_.addLog(stq);

            if (dBType == DBType.ODBC)
            {
                var dbcommand = new OdbcCommand(stq, (OdbcConnection)Connection_);
                dbcommand.ExecuteNonQuery();
            }
            else if (dBType == DBType.MSSQL)
            {
                var dbcommand = new SqlCommand(stq, (SqlConnection)Connection_);
                dbcommand.ExecuteNonQuery();
            }
            else if (dBType == DBType.SQLite)
            {
                var dbcommand = new SQLiteCommand(stq, (SQLiteConnection)Connection_);
                dbcommand.ExecuteNonQuery();
            }            
            else
                throw new Exception();
        }

        /// <summary>
        /// 트랜잭션 커밋
        /// </summary>
        public static void commit()
        {
            // Pairs with transactStart. Neither method tracks whether a transaction is open, so a
            // COMMIT sent without one is left for the database to handle.
            string stq = "COMMIT";
            LogManger_.addLog(stq);

            if (dBType == DBType.ODBC)
            {
                var dbcommand = new OdbcCommand(stq, (OdbcConnection)Connection_);
                dbcommand.ExecuteNonQuery();
            }
            else if (dBType == DBType.MSSQL)
            {
                var dbcommand = new SqlCommand(stq, (SqlConnection)Connection_);
                dbcommand.ExecuteNonQuery();
            }
            else if (dBType == DBType.SQLite)
            {
                var dbcommand = new SQLiteCommand(stq, (SQLiteConnection)Connection_);
                dbcommand.ExecuteNonQuery();
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// database connection type에 맞추어 DbDataAdapter 리턴.
        /// </summary>
        public static DbDataAdapter get_adapter(string query)
        {
            // The query is logged before the provider branch, so it is recorded even when dBType
            // matches no provider and the method throws.
            LogManger_.addLog(query);

            if (dBType == DBType.ODBC)
            {
                // The text and the connection become the adapter's SelectCommand. Fill opens a
                // closed connection itself and closes it again afterwards.
                return new OdbcDataAdapter(query, (OdbcConnection)Connection_);
            }
            else if (dBType == DBType.MSSQL)
            {
                return new SqlDataAdapter(query, (SqlConnection)Connection_);
            }
            else if (dBType == DBType.SQLite)
            {
                return new SQLiteDataAdapter(query, (SQLiteConnection)Connection_);
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// database connection type에 맞추어 IDbCommand 리턴.
        /// </summary>
        public static IDbCommand get_dbcommand(string query)
        {
            // Returns the command without executing it; the caller runs it, and the connection
            // must be open by then.
            LogManger_.addLog(query);

            if (dBType == DBType.ODBC)
            {
                return new OdbcCommand(query, (OdbcConnection)Connection_);
            }
            else if (dBType == DBType.MSSQL)
            {
                return new SqlCommand(query, (SqlConnection)Connection_);
            }
            else if (dBType == DBType.SQLite)
            {
                return new SQLiteCommand(query, (SQLiteConnection)Connection_);
            }
            else
                throw new Exception("Unknown database connection type.");
        }

        /// <summary>
        /// Not logged, unlike the helpers above. The name passes through unchanged, and
        /// bind_parameters supplies it with its leading '@'.
        /// </summary>
        public static DbParameter get_dbparameter(string name, object value)
        {
            if (dBType == DBType.ODBC)
            {
                return new OdbcParameter(name, value);
            }
            else if (dBType == DBType.MSSQL)
            {
                return new SqlParameter(name, value);
            }
            else if (dBType == DBType.SQLite)
            {
                return new SQLiteParameter(name, value);
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// Binds each @NAME in the command's text to value(@NAME) as a parameter; a null goes as ''.
        /// ODBC binds parameters in order to "?" markers, the other connections by name.
        /// </summary>
        public static void bind_parameters(IDbCommand command, Func<string, object> value)
        {
            // Read once, so the replace callback and its return value agree across the whole text.
            bool odbc = dBType == DBType.ODBC;
            // Matches of '@' followed by word characters are handled in text order. Example: on
            // SQL Server, "A = @A AND B = @B" adds @A and @B and keeps the text. On ODBC it adds
            // both in the same order and becomes "A = ? AND B = ?", since ODBC matches values to
            // markers by position.
            command.CommandText = Regex.Replace(command.CommandText, @"@\w+", m =>
            {
                // On the named providers a repeated name is bound once, because one parameter
                // serves every use of it. On ODBC each occurrence is a separate marker, so it gets
                // its own parameter even if the name repeats.
                if (odbc || !command.Parameters.Contains(m.Value))
                {
                    // value receives the whole match, '@' included. Non-null values such as ints
                    // are passed through as they are.
                    command.Parameters.Add(get_dbparameter(m.Value, value(m.Value) ?? string.Empty));
                }
                return odbc ? "?" : m.Value;
            });
        }
    }

    /// <summary>
    /// Numbers each logged statement from 1 in an in-memory StringBuilder. Each set_dbms_info call
    /// creates a new instance, so the numbering restarts there.
    /// </summary>
    public class LogManger
    {
        public List<string> Logs_;       
        private StringBuilder sb_;
        private int count_;

        public LogManger()
        {
            Logs_ = new List<string>();
            sb_ = new StringBuilder();
            count_ = 1;
        }

        public void addLog(string contents)
        {
            // Example: the first two calls append "1 : COMMIT" and then "2 : " followed by the
            // next statement, each on its own line.
            sb_.AppendLine(count_ + " : " + contents);
            count_++;
        }
    }
}
