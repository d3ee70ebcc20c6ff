using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBuserss : DBBase
    {
        /// <summary>Days a password stays valid after it is set.</summary>
        public const int PwdValidDays = 90;

        private const string UserCols =
            "select u.uid, u.uname, u.rid, r.rname, u.eid, e.ename, u.upwddate from users u left join roles r on r.rid = u.rid left join employees e on e.eid = u.eid ";

        public DBuserss() { }

        public DBuserss(SqlHelpers sh) : base(sh) { }

        /// <summary>oldpwd and newpwd are MD5 hex. A wrong user name or old password changes nothing and throws.</summary>
        public void ChangePwd(string username, string oldpwd, string newpwd)
        {
            int n = sh.ExecuteNonQuery("update users set upwd = $3, upwddate = now() where uname = $1 and upwd = $2",
                username, oldpwd, newpwd);
            if (n == 0)
                throw new InvalidOperationException("用户名或原密码错误 (wrong user name or old password)");
        }

        public DataSet DBAllUsers()
        {
            return sh.ExecuteDataSet(UserCols + "order by u.uid");
        }

        /// <summary>Login: the user row(s) of that name and password (u.CuPwd1 is MD5 hex); empty when wrong.</summary>
        public DataSet DBUser(CUsers u)
        {
            return sh.ExecuteDataSet(UserCols + "where u.uname = $1 and u.upwd = $2", u.uName, u.CuPwd1);
        }

        /// <summary>The menu entries the user's role is given.</summary>
        public DataSet DBUserControls(int uId)
        {
            return sh.ExecuteDataSet(
                "select m.mid, m.mname, m.mparent from users u join rolesmenus rm on rm.rid = u.rid join menustiao m on m.mid = rm.mid where u.uid = $1 order by m.mid",
                uId);
        }

        public void DBUsersDelete(int uId)
        {
            sh.ExecuteNonQuery("delete from users where uid = $1", uId);
        }

        /// <summary>u.CuPwd1 is the typed password; it is stored as MD5 hex.</summary>
        public void DBUsersInsert(CUsers u)
        {
            sh.ExecuteNonQuery("insert into users (uname, upwd, rid, eid) values ($1, $2, $3, $4)",
                u.uName, Hash(u.CuPwd1), u.rId, u.eId);
        }

        /// <summary>Sets those of name, role, employee and password (typed, stored hashed) that u gives.</summary>
        public void DBUsersUpdate(CUsers u)
        {
            sh.ExecuteNonQuery(
                "update users set uname = coalesce($2, uname), rid = coalesce($3, rid), eid = coalesce($4, eid), upwd = coalesce($5, upwd), upwddate = case when $5 is null then upwddate else now() end where uid = $1",
                u.uId, u.uName, u.rId, u.eId, Hash(u.CuPwd1));
        }

        /// <summary>One row, column days: the days the user's password has left (negative when expired).</summary>
        public DataSet JudgePwdOk(string uName)
        {
            return sh.ExecuteDataSet("select $2 - (current_date - upwddate::date) as days from users where uname = $1",
                uName, PwdValidDays);
        }

        private static string Hash(string pwd)
        {
            return string.IsNullOrEmpty(pwd) ? null : StrHelper.EncryptToMD5(pwd);
        }
    }
}
