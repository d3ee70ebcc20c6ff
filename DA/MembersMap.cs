using System.Collections.Generic;
using System.Data;
using System.Linq;
using CashRegister.Common;

namespace DA
{
    public class MembersMap : DBBase
    {
        public MembersMap() { }

        public MembersMap(SqlHelpers sh) : base(sh) { }

        public bool DeleteOneline(string mId)
        {
            return sh.ExecuteNonQuery("delete from members where mid = $1", mId) > 0;
        }

        /// <summary>mIds: the ids separated by commas, each possibly in quotes ("'HY0001','HY0002'").</summary>
        public bool DeleteSomeLines(string mIds)
        {
            string[] ids = (mIds ?? "").Split(',').Select(s => s.Trim().Trim('\'', '"').Trim()).Where(s => s != "").ToArray();
            return sh.ExecuteNonQuery("delete from members where mid = any($1)", (object)ids) > 0;
        }

        public List<Members> GetAllColumns()
        {
            return sh.Query<Members>(DBMembers.Select + "order by m.mid");
        }

        /// <summary>The member with this id, null when there is none.</summary>
        public Members GetDataByID(string mId)
        {
            return sh.Query<Members>(DBMembers.Select + "where m.mid = $1", mId).FirstOrDefault();
        }

        public DataSet GetDataSet()
        {
            return sh.ExecuteDataSet(DBMembers.Select + "order by m.mid");
        }

        /// <summary>The members of grade mgId (an integer as text).</summary>
        public DataSet GetDataSet(string mgId)
        {
            return sh.ExecuteDataSet(DBMembers.Select + "where m.mgid = $1 order by m.mid", int.Parse(mgId));
        }

        /// <summary>Inserts the member (a new HY id when it has none); returns the rows inserted.</summary>
        public int InsertOneline(Members members)
        {
            DBMembers db = new DBMembers(sh);
            if (string.IsNullOrEmpty(members.mId)) members.mId = db.DBGetNewHY();
            return db.Insert(members);
        }

        /// <summary>column is the member column its caller names (any case); the word is matched anywhere.</summary>
        public List<Members> SearchByWord(string column, string name)
        {
            return sh.Query<Members>(DBMembers.Select + "where m." + column + " like '%' || $1 || '%' order by m.mid", name);
        }

        public bool UpdateOneline(Members members)
        {
            return new DBMembers(sh).Update(members) > 0;
        }
    }
}
