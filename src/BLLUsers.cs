/*
 * User and role access for the business layer. The instance class BLLUsers returns DataSets from
 * DBUsers. The static class BLLUserss covers login, user maintenance, allowed screens, password
 * change and password-expiry checks through DBuserss. Passwords are turned into their MD5 form by
 * StrHelper.EncryptToMD5 before they reach the data layer, both at login and when the password is
 * changed. SearchRoleId alone runs its own SQL through DA.SqlExecution.
 */
using CashRegister.Common;
using System.Data;
using DA;

namespace BLL
{
    /// <summary>
    /// Instance methods that each build a new DBUsers and return its DataSet.
    /// </summary>
    public class BLLUsers
    {
        public DataSet BllRoleSerch()
         {
             return new DBUsers().DBRolesSearch();
         }
         public DataSet BllUserSearch()
         {
             return new DBUsers().DBUsersSearch();
         }
         public DataSet BllUserSearch(CUsers u)
         {
             // The overload with a CUsers forwards that object to the filtered DBUsersSearch.
             return new DBUsers().DBUsersSearch(u);
         }
    }
    /// <summary>
    /// 用户管理与登录
    /// </summary>
    public static class BLLUserss
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="u">用户对象</param>
        /// <returns></returns>
        public static DataSet BLLUser(CUsers u)
        {
            using (DBuserss db = new DBuserss())
            {
                //对密码进行加密
                u.CuPwd1 = StrHelper.EncryptToMD5(u.CuPwd1);
                // CuPwd1 was overwritten on the caller's own object just above. Passing the same
                // CUsers again would transform the already-transformed value a second time.
                return db.DBUser(u);
            }
        }
        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLAllUsers()
        {
            using (DBuserss db = new DBuserss())
            {
                return db.DBAllUsers();
            }
        }
        /// <summary>
        /// 添加用户信息
        /// </summary>
        /// <param name="u"></param>
        public static void BLLUsersInsert(CUsers u)
        {
            using (DBuserss db = new DBuserss())
            {
                db.DBUsersInsert(u);
            }
        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="u"></param>
        public static void BLLUsersUpdate(CUsers u)
        {
            using (DBuserss db = new DBuserss())
            {
                db.DBUsersUpdate(u);
            }
        }
        /// <summary>
        /// 删除用户信息
        /// </summary>
        /// <param name="uId"></param>
        public static void BLLUsersDelete(int uId)
        {
            using (DBuserss db = new DBuserss())
            {
                db.DBUsersDelete(uId);
            }
        }
        /// <summary>
        /// 查询用户允许使用的界面
        /// </summary>
        /// <param name="uId">用户Id</param>
        /// <returns></returns>
        public static DataSet BLLUserControls(int uId)
        {
            using (DBuserss dbuser = new DBuserss())
            {
                return dbuser.DBUserControls(uId);
            }
        }
        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="username"></param>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        public static void ChangePwd(string username, string oldpwd, string newpwd)
        {
            using (DBuserss db = new DBuserss())
            {
                // The old and new passwords are both converted with EncryptToMD5, so the data
                // layer compares and stores only the converted forms.
                db.ChangePwd(username, StrHelper.EncryptToMD5(oldpwd), StrHelper.EncryptToMD5(newpwd));
            }



        }
        /// <summary>
        /// 判断密码还有天数
        /// </summary>
        /// <param name="uName">用户名</param>
        /// <returns>一个值</returns>
        public static DataSet JudgePwdOk(string uName)
        {
            using (DBuserss db = new DBuserss())
            {
                // Returns the DataSet from JudgePwdOk for uName as is.
                return db.JudgePwdOk(uName);
            }
        }

        public static string SearchRoleId(int uId)
        {
            try
            {
                // uId is an int, so the text joined into the query is only digits and an optional
                // minus sign.
                string sql = "select rId from Users where uId=" + uId.ToString() + ";";
                DataSet rolename = DA.SqlExecution.ExecuteSqlReturnedData(sql);
                // Reads the first column of the first row. If no user matches, Rows[0] throws and
                // the catch below handles it.
                return rolename.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                // Any failure, whether no matching row or a database error, comes back as the
                // string "-1".
                return "-1";
            }
        }
    }


}
