/*
 * Handles users: login, listing, insert, update, delete, permissions and password change, mostly
 * through DBuserss. Login and password change hash passwords with StrHelper.EncryptToMD5 before
 * they reach the data layer. Insert and update pass the CUsers object on without hashing.
 * SearchRoleId runs its own query through SqlExecution and turns any failure into "-1".
 */
using System.Linq;
using DA;
using Common;

using System.Data;
namespace BLL
{
    public static class BLLUserss
    {

        #region 登陆
        /// <summary>
        /// 登陆
        /// </summary>
        public static DataSet BLLUser(CUsers u)
        {
           
                       using(DBuserss dbu=new DBuserss())
                       { 
                            // This replaces CuPwd1 on the caller's own CUsers with its hash. After
                            // the call, the object holds the hash, and passing the same object to
                            // BLLUser again would hash the hash.
                            u.CuPwd1=StrHelper.EncryptToMD5(u.CuPwd1);
                            return dbu.DBUser(u); 
                       }

         }
        #endregion

        #region 查询所有的用户
        /// <summary>
        /// 查询所有的用户
        /// </summary>
        public static DataSet BLLAllUsers()
        {
            using (DBuserss dbu = new DBuserss())
            {
                return dbu.DBAllUsers();
            }
        }
        #endregion


        #region 新增用户
        /// <summary>
        /// 新增用户
        /// </summary>
        public static void BLLUsersInsert(CUsers u)
        {
            using (DBuserss dbu = new DBuserss())
                       {
                // The CUsers is passed on as is; unlike BLLUser, no password hashing happens here.
                dbu.DBUsersInsert(u);
            }
        }
        #endregion


        #region 修改用户
        /// <summary>
        /// 修改用户
        /// </summary>
        public static void BLLUsersUpdate(CUsers u)
        {
            using (DBuserss dbu = new DBuserss())
            {
                dbu.DBUsersUpdate(u);
            }
        }
           #endregion



        #region 删除用户
        /// <summary>
        /// 删除用户
        /// </summary>
        public static void BLLUsersDelete(int uId)
        {
            
                       using(DBuserss dbu=new DBuserss())
                       { 
                            dbu.DBUsersDelete(uId);
                        }
        }
        #endregion


        #region 查询用户的权限
        /// <summary>
        /// 查询用户的权限
        /// </summary>
        public static DataSet BLLUserControls(int uId)
        {
            using (DBuserss dbu = new DBuserss())
            {
                return dbu.DBUserControls(uId);
            }
        }
        #endregion

        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        public static void ChangePwd(string username, string oldpwd, string newpwd)
        {
            using (DBuserss dbu=new DBuserss())
            {
                // Both the old and the new password are hashed with EncryptToMD5 before
                // DBuserss.ChangePwd receives them.
                dbu.ChangePwd(username, StrHelper.EncryptToMD5(oldpwd), StrHelper.EncryptToMD5(newpwd));
             }
        }
        #endregion

        /// <summary>
        /// 判断登陆名和旧密码是否匹配
        /// </summary>
        public static DataSet JudgePwdOk(string uName)
        {
            using (DBuserss dbu = new DBuserss())
            {
              // Only the user name is sent, and the DataSet is returned without any comparison at
              // this layer.
              return dbu.JudgePwdOk(uName);                
            }
        } 
        /// <summary>
        /// 根据用户ID，查询用户角色ID
        /// </summary>
        public static string SearchRoleId(int uId)
        {
            try
            {
                // Unlike the other methods, this reads Users directly through SqlExecution instead
                // of going through DBuserss.
                string sql = "select rId from Users where uId=" + uId + ";";
                DataSet ds = SqlExecution.ExecuteSqlReturnedData(sql);
                // Takes the first column of the first row as text. If there is no matching row,
                // the indexing throws and the catch below handles it.
                return ds.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                // Every exception, including a missing row or a database error, ends up as "-1".
                // Example: a uId with no Users row returns "-1".
                return "-1";
            }
        }
    }
}
