/*
 * Provides instance methods that each create a new DBUsers for one call and return its DataSet.
 * The data object is not wrapped in using here.
 */
using System.Data;
using DA;
using Common;

namespace BLL
{
    public class BLLUsers
    {
        /// <summary>
        /// 角色查询方法
        /// </summary>
        /// <returns></returns>
        public DataSet BllRoleSerch()
        {
            DataSet ds = new DBUsers().DBRolesSearch();
            return ds;
        }

        /// <summary>
        /// 用户查询方法
        /// </summary>
        /// <returns></returns>
        public DataSet BllUserSearch() 
        {
            DataSet ds = new DBUsers().DBUsersSearch();
            return ds;
        }

        /// <summary>
        /// 通过用户名称和密码查询
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public DataSet BllUserSearch(CUsers u)
        {
            // This overload hands the whole CUsers to DBUsersSearch; which fields it matches on is
            // decided there.
            DataSet ds = new DBUsers().DBUsersSearch(u);
            return ds;
        }
       

    }
}
