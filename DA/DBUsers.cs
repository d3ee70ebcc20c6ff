/*
 * Reads roles and users, each user with its role name through a left join, so users with no
 * matching role still appear.
 */
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBUsers : DBBase
    {
        public DBUsers() { }

        public DBUsers(SqlHelpers sh) : base(sh) { }

        public DataSet DBRolesSearch()
        {
            // One table of every role, ordered by id.
            return sh.ExecuteDataSet("select rid, rname from roles order by rid");
        }

        public DataSet DBUsersSearch()
        {
            return sh.ExecuteDataSet(
                "select u.uid, u.uname, u.rid, r.rname, u.eid, u.upwddate from users u left join roles r on r.rid = u.rid order by u.uid");
        }

        /// <summary>The user of that name whose stored password (MD5 hex) is u.CuPwd1.</summary>
        public DataSet DBUsersSearch(CUsers u)
        {
            // Both name and stored hash must match; a wrong name or password gives an empty table,
            // not an error.
            return sh.ExecuteDataSet(
                "select u.uid, u.uname, u.rid, r.rname, u.eid, u.upwddate from users u left join roles r on r.rid = u.rid where u.uname = $1 and u.upwd = $2",
                u.uName, u.CuPwd1);
        }
    }
}
