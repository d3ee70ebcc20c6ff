using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBUsersManages : DBBase
    {
        public DBUsersManages() { }

        public DBUsersManages(SqlHelpers sh) : base(sh) { }

        /// <summary>Adds the role and returns it (rid, rname).</summary>
        public DataSet DBAddRoles(CRoles role)
        {
            return sh.ExecuteDataSet("insert into roles (rname) values ($1) returning rid, rname", role.rName);
        }

        public bool DBAddRolesMenus(CRolesMenu cm)
        {
            return sh.ExecuteNonQuery("insert into rolesmenus (rid, mid) values ($1, $2) on conflict do nothing", cm.rId, cm.mId) == 1;
        }

        /// <summary>user.CuPwd1 is already MD5 hex (the BLL sets it).</summary>
        public bool DBAddUser(CUsers user)
        {
            return sh.ExecuteNonQuery("insert into users (uname, upwd, rid, eid) values ($1, $2, $3, $4)",
                user.uName, user.CuPwd1, user.rId, user.eId) == 1;
        }

        /// <summary>Deletes the role's menus, the role's users and the role, in one transaction.</summary>
        public bool DBDelRolesMenusAndUsersAndRolesByRid(CRoles role)
        {
            sh.BeginTransaction();
            sh.ExecuteNonQuery("delete from rolesmenus where rid = $1", role.rId);
            sh.ExecuteNonQuery("delete from users where rid = $1", role.rId);
            int n = sh.ExecuteNonQuery("delete from roles where rid = $1", role.rId);
            sh.CommitTransaction();
            return n == 1;
        }

        /// <summary>Deletes all the menus of the role cm.rId.</summary>
        public bool DBDelRolesMenusByRid(CRolesMenu cm)
        {
            return sh.ExecuteNonQuery("delete from rolesmenus where rid = $1", cm.rId) >= 0;
        }

        public bool DBDeleteUser(CUsers user)
        {
            return sh.ExecuteNonQuery("delete from users where uid = $1", user.uId) == 1;
        }

        public DataSet DBMenusTiaoSearch()
        {
            return sh.ExecuteDataSet("select mid, mname, mparent from menustiao order by mid");
        }

        public DataSet DBRolesMenusSeachByRid(CRoles role)
        {
            return sh.ExecuteDataSet(
                "select rm.rid, rm.mid, m.mname, m.mparent from rolesmenus rm join menustiao m on m.mid = rm.mid where rm.rid = $1 order by rm.mid",
                role.rId);
        }

        /// <summary>Sets the password user.UnewPwd (MD5 hex, set by the BLL) of user uId, and its name, role and employee when given.</summary>
        public bool DBUpdateUser(CUsers user)
        {
            return sh.ExecuteNonQuery(
                "update users set uname = coalesce($2, uname), rid = coalesce($3, rid), eid = coalesce($4, eid), upwd = $5, upwddate = now() where uid = $1",
                user.uId, user.uName, user.rId, user.eId, user.UnewPwd) == 1;
        }

        public DataSet DBUserSearch()
        {
            return new DBuserss(sh).DBAllUsers();
        }
    }
}
