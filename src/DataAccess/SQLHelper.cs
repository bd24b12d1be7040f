/*
 * Every data-access class reaches the SQLite database through these static methods, passing
 * parameters as alternating name and value arguments. Each call opens its own connection through
 * Open, which creates the schema from the embedded Schema.sql when the database has no tables yet.
 * Command then builds the statement, and both are disposed when the call ends. DateBetween emits
 * filters that rely on the one-argument date() registered at type initialisation. Save, Replace
 * and Write build statements from column lists, naming each parameter @column.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Quavador.BraroVan.DradeVio.DataAccess
{
    /// <summary>
    /// 数据库访问助手：SQLite 数据库，连接串取自配置 appSettings["ConnectionString"]
    /// 参数按 名称, 值, 名称, 值 ... 传入
    /// </summary>
    public static class SQLHelper
    {
        /// <summary>
        /// 连接串，例如 Data Source=DradeVio.db;Version=3;BinaryGUID=False
        /// </summary>
        public static string ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// Runs before any SQLHelper member is first used, so every connection that Open creates
        /// already has the replacement date function.
        /// </summary>
        static SQLHelper()
        {
            SqliteFunction.RegisterFunction(typeof(DateFunction));
        }

        /// <summary>
        /// 单参数的 date(x)：按 DateTime.TryParse 读 x，返回 yyyy-MM-dd，不是日期时返回 null；
        /// 代替 SQLite 自带的单参数 date()，使 2026-7-1、2026/7/1 10:00 这类页面写法的日期也能比较；
        /// 多参数的 date('now','localtime') 等仍为 SQLite 自带
        /// </summary>
        [SqliteFunction(Name = "date", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class DateFunction : SqliteFunction
        {
            /// <summary>
            /// A null or DBNull argument becomes an empty string, fails TryParse and yields null.
            /// The zero-padded yyyy-MM-dd output makes text comparison follow date order, which the
            /// &gt;= and &lt;= tests in DateBetween depend on. Parsing follows the current culture.
            /// </summary>
            public override object Invoke(object[] args)
            {
                DateTime value;
                return DateTime.TryParse(Convert.ToString(args[0]), out value) ? value.ToString("yyyy-MM-dd") : null;
            }
        }

        /// <summary>
        /// 打开连接；数据库中还没有表时先建表（Schema.sql）
        /// </summary>
        private static SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(ConnectionString);
            conn.Open();
            // A database with no tables has no table rows in sqlite_master, and then the whole
            // Schema.sql script runs as one command. If the resource is missing, the stream is
            // null and the StreamReader constructor throws.
            using (SqliteCommand cmd = new SqliteCommand("select count(*) from sqlite_master where type='table'", conn))
            {
                if (Convert.ToInt64(cmd.ExecuteScalar()) == 0)
                {
                    using (Stream s = typeof(SQLHelper).Assembly.GetManifestResourceStream("Schema.sql"))
                    using (StreamReader reader = new StreamReader(s))
                    {
                        cmd.CommandText = reader.ReadToEnd();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            // The caller owns the open connection and must dispose it.
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Walks the array in pairs, so an odd last element has no value and is skipped. For
            // example ("@A", 1, "@B", null) binds @A = 1 and @B = NULL, because null becomes
            // DBNull.Value. A name that is not a string throws InvalidCastException.
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 执行语句，返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string sql, params object[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询，返回 DataTable
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, params object[] parameters)
        {
            // Tables[0] always exists because ExecuteDataSet adds an empty table when the
            // statement returns no result set.
            return ExecuteDataSet(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 执行查询，返回 DataSet
        /// </summary>
        public static DataSet ExecuteDataSet(string sql, params object[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                if (ds.Tables.Count == 0)
                {
                    ds.Tables.Add();
                }
                return ds;
            }
        }

        /// <summary>
        /// 对 ids（逗号分隔）中的每个 ID 执行一次 sql，该 ID 为参数 idName
        /// </summary>
        public static void ExecuteEach(string ids, string idName, string sql, params object[] parameters)
        {
            // A null list runs nothing, and empty entries such as the middle one in "a,,b" are
            // dropped. An entry of spaces is kept and, after Trim, runs with an empty id.
            foreach (string id in (ids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The caller's pairs come first and the id pair last. ExecuteEach("p1, p2",
                // "@Position_ID", Grant, "@Power_ID", "w") runs Grant twice with @Power_ID = w and
                // @Position_ID = p1, then p2, each time on a new connection.
                object[] all = new object[parameters.Length + 2];
                parameters.CopyTo(all, 0);
                all[parameters.Length] = idName;
                all[parameters.Length + 1] = id.Trim();
                ExecuteNonQuery(sql, all);
            }
        }

        /// <summary>
        /// 按列名写一行：参数名即 @列名，values 与 columns 一一对应；add 时新增，否则按 key 列修改
        /// </summary>
        public static int Save(string table, string key, bool add, string[] columns, params object[] values)
        {
            // The update binds key through the column parameters, so key must be one of columns.
            // For example, Save("T", "ID", false, {"ID","Name"}, 1, "x") runs update T set
            // ID=@ID,Name=@Name where ID=@ID.
            return add ? Write("insert into ", table, columns, values)
                : ExecuteNonQuery("update " + table + " set " + string.Join(",", Array.ConvertAll(columns, c => c + "=@" + c)) + " where " + key + "=@" + key,
                    ColumnParameters(columns, values));
        }

        /// <summary>
        /// 按列名写一行，键已有时整行替换
        /// </summary>
        public static int Replace(string table, string[] columns, params object[] values)
        {
            return Write("insert or replace into ", table, columns, values);
        }

        /// <summary>
        /// 检索条件：日期列在 start 与 end 两个参数之间（含），参数为空的一端不限
        /// </summary>
        public static string DateBetween(string column, string start = "@Start", string end = "@End")
        {
            // Comparing a parameter with '' leaves that end open, so callers pass '' for no bound;
            // a NULL parameter makes both tests NULL and drops every row. Both sides go through
            // date(), so a bound that carries a time still includes its whole day.
            return " and (" + start + "='' or date(" + column + ")>=date(" + start + ")) and (" + end + "='' or date(" + column + ")<=date(" + end + "))";
        }

        private static int Write(string verb, string table, string[] columns, object[] values)
        {
            // Columns {"A","B"} give "(A,B) values(@A,@B)" after the verb and table.
            return ExecuteNonQuery(verb + table + "(" + string.Join(",", columns) + ") values(@" + string.Join(",@", columns) + ")", ColumnParameters(columns, values));
        }

        private static object[] ColumnParameters(string[] columns, object[] values)
        {
            // values must be at least as long as columns, or values[i] throws; any extra values
            // are ignored.
            object[] parameters = new object[columns.Length * 2];
            for (int i = 0; i < columns.Length; i++)
            {
                parameters[2 * i] = "@" + columns[i];
                parameters[2 * i + 1] = values[i];
            }
            return parameters;
        }
    }
}
