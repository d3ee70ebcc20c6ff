/*
 * Wraps DBRoles for listing, adding, renaming and deleting roles. It also maps a role name to its
 * id and an id to a DataSet of permissions. Each method opens a new DBRoles and disposes it when
 * the using block ends. Results are returned unchanged, and the methods keep no state between
 * calls.
 */
using System.Collections.Generic;
using DA;
using Common;
using System.Data;
namespace BLL
{
   public static class BLLRoles
    {
       #region 角色表的查询
        /// <summary>
        /// 角色表的查询
        /// </summary>
       public static List<CRoles> BLLRolesQu()
       {
           using (DBRoles dbrq = new DBRoles())
           {
               return dbrq.DBRolesQu();
           }
       }
        #endregion

       #region 角色表的新增
        /// <summary>
        /// 角色表的新增
        /// </summary>
       /// <param name="rName"></param>
        public static void BLLRolesIN(string rName)
        {
            using (DBRoles dbrq = new DBRoles())
            {
                  dbrq.DBRolesIN(rName);
           
            }
        }
        #endregion
     
       #region 修改角色表的数据信息
        /// <summary>
        /// 修改角色表的数据信息
        /// </summary>
        /// <param name="rId"></param>
        /// <param name="rName"></param>
        public static void BLLRolesUP(int rId,string rName)
        {
            using (DBRoles dbrq = new DBRoles())
            {
                  // Both the id of the role to change and its new name must be given; nothing else
                  // on the role is passed.
                  dbrq.DBRolesUP( rId, rName);
            }
        }
        #endregion

        #region 角色表的删除
        /// <summary>
        /// 角色表的删除
        /// </summary>
        /// <param name="rId"></param>
        public static void BLLRolesDel(int rId)
        {
            using (DBRoles dbrq = new DBRoles())
            {
                // Deletes by rId with no prior check at this layer.
                dbrq.DBRolesDel(rId);
            }
        }
        #endregion
        #region//向数据库发送RName以获取RId
        public static int BLLUsersID(string rName)
        {
            using (DBRoles dbrq = new DBRoles())
            {
                // Despite the Users in its name, this takes a role name and returns the int from
                // DBUsersID.
                return dbrq.DBUsersID(rName);
            }
        }
        #endregion
        #region//向数据库发送RId以获取权限
        /// <summary>
        /// 向数据库发送RId以获取权限
        /// </summary>
        /// <param name="rId"></param>
        public static DataSet BLLUsersRoles(int rId)
        {
            using (DBRoles dbrq = new DBRoles())
            {
                // The permissions for the role id come back as a DataSet, exactly as DBUsersRoles
                // returns it.
                return dbrq.DBUsersRoles(rId);
            }
        }
        #endregion

    }
}
