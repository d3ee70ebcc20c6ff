using System.IO;
using Xunit;

namespace BLL.Tests
{
    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }

    /// <summary>
    /// Every test starts on a fresh database: the public schema of CASHREGISTER_DB is dropped and
    /// DA/schema.sql loaded again.
    /// </summary>
    [Collection("db")]
    public abstract class DbTest
    {
        private static readonly string Schema = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "schema.sql"));

        protected DbTest()
        {
            new DA.SqlHelpers().ExecuteNonQuery("drop schema public cascade; create schema public; " + Schema);
        }

        protected static object Scalar(string sql, params object[] args) => new DA.SqlHelpers().ExecuteScalar(sql, args);
    }
}
