using System.Data;

namespace DA
{
    public class DBMenusTiao : DBBase
    {
        public DBMenusTiao() { }

        public DBMenusTiao(SqlHelpers sh) : base(sh) { }

        /// <summary>The menu tree: mid, mname, mparent (0 for a top entry).</summary>
        public DataSet DBMenusTiaoserch()
        {
            return sh.ExecuteDataSet("select mid, mname, mparent from menustiao order by mparent, mid");
        }
    }
}
