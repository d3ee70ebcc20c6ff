using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBRoles : DBBase
    {
        public DBRoles() { }

        public DBRoles(SqlHelpers sh) : base(sh) { }

        /// <summary>Deletes the role and its menus; refused (exception) while users still have it.</summary>
        public void DBRolesDel(int rId)
        {
            sh.ExecuteNonQuery("delete from roles where rid = $1", rId);
        }

        public void DBRolesIN(string rName)
        {
            sh.ExecuteNonQuery("insert into roles (rname) values ($1)", rName);
        }

        public List<CRoles> DBRolesQu()
        {
            return sh.Query<CRoles>("select rid, rname from roles order by rid");
        }

        public void DBRolesUP(int rId, string rName)
        {
            sh.ExecuteNonQuery("update roles set rname = $2 where rid = $1", rId, rName);
        }

        /// <summary>The id of the role named rName, -1 when there is none.</summary>
        public int DBUsersID(string rName)
        {
            object id = sh.ExecuteScalar("select rid from roles where rname = $1", rName);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        /// <summary>The users of the role.</summary>
        public DataSet DBUsersRoles(int rId)
        {
            return sh.ExecuteDataSet(
                "select u.uid, u.uname, u.rid, r.rname, u.eid, u.upwddate from users u join roles r on r.rid = u.rid where u.rid = $1 order by u.uid",
                rId);
        }
    }
}
