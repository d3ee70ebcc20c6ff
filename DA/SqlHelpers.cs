using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Npgsql;

namespace DA
{
    /// <summary>
    /// Runs SQL on PostgreSQL. Outside a transaction every call takes a pooled connection of its
    /// own; between BeginTransaction and CommitTransaction all calls share one connection and
    /// transaction, and a failing call rolls the whole transaction back before it rethrows.
    /// Values are passed as positional parameters $1, $2, ...
    /// </summary>
    public class SqlHelpers : IDisposable
    {
        public static string ConnectionString =>
            Environment.GetEnvironmentVariable("CASHREGISTER_DB")
            ?? "Host=localhost;Username=postgres;Password=postgres;Database=cashregister";

        private NpgsqlConnection conn;
        private NpgsqlTransaction tran;

        public void BeginTransaction()
        {
            conn = new NpgsqlConnection(ConnectionString);
            conn.Open();
            tran = conn.BeginTransaction();
        }

        public void CommitTransaction()
        {
            tran.Commit();
            Close();
        }

        public void RollbackTransaction()
        {
            if (tran != null) tran.Rollback();
            Close();
        }

        private void Close()
        {
            tran = null;
            if (conn != null) conn.Dispose();
            conn = null;
        }

        private T Run<T>(string sql, object[] args, Func<NpgsqlCommand, T> work)
        {
            NpgsqlConnection c = conn;
            try
            {
                if (c == null)
                {
                    c = new NpgsqlConnection(ConnectionString);
                    c.Open();
                }
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c, tran))
                {
                    foreach (object a in args)
                        cmd.Parameters.Add(new NpgsqlParameter { Value = a ?? DBNull.Value });
                    return work(cmd);
                }
            }
            catch (Exception)
            {
                RollbackTransaction();
                throw;
            }
            finally
            {
                if (c != conn) c?.Dispose();
            }
        }

        public int ExecuteNonQuery(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public object ExecuteScalar(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            });
        }

        public DataTable ExecuteTable(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                DataTable dt = new DataTable();
                using (NpgsqlDataReader r = cmd.ExecuteReader()) dt.Load(r);
                return dt;
            });
        }

        public DataSet ExecuteDataSet(string sql, params object[] args)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(ExecuteTable(sql, args));
            return ds;
        }

        /// <summary>Each row as a T whose properties take the columns of the same name (any case).</summary>
        public List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            DataTable dt = ExecuteTable(sql, args);
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (DataColumn col in dt.Columns)
                {
                    PropertyInfo p = typeof(T).GetProperty(col.ColumnName,
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (p == null || !p.CanWrite || row[col] == DBNull.Value) continue;
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(item, Convert.ChangeType(row[col], t));
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>Rolls back a transaction still open (none after CommitTransaction) and closes its connection.</summary>
        public void Dispose()
        {
            RollbackTransaction();
        }
    }

    /// <summary>
    /// Base of every DBxxx class: with () it works on a SqlHelpers of its own, with (SqlHelpers)
    /// inside that helper's transaction.
    /// </summary>
    public abstract class DBBase : IDisposable
    {
        protected readonly SqlHelpers sh;

        protected DBBase() : this(new SqlHelpers()) { }

        protected DBBase(SqlHelpers sh)
        {
            this.sh = sh;
        }

        public void Dispose() { }
    }

    public static class SqlExecution
    {
        public static DataSet ExecuteSqlReturnedData(string sql)
        {
            return new SqlHelpers().ExecuteDataSet(sql);
        }
    }
}
