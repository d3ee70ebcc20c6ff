/*
 * Lists, adds, renames and deletes roles, and looks up the users linked to a role, each call
 * through its own DBRoles disposed at the end. Role names and ids go to the data layer as given.
 */
using CashRegister.Common;
using DA;
using System.Collections.Generic;
using System.Data;

namespace BLL
{
    //角色操作类
  public static  class BLLRoles
    {
      #region 角色查询
      public static List<CRoles> BLLRolesQu()
      {
          using (DBRoles dbr = new DBRoles())
          {
              return dbr.DBRolesQu();
          }
      }
      #endregion
      #region 角色新增
      public static void BLLRolesIN(string rName)
      {
          using (DBRoles dbr = new DBRoles())
          {
            // Returns nothing, as do the update and delete below, so a failure reaches the caller
            // only as an exception.
            dbr.DBRolesIN(rName); 
          }
      }
      #endregion

      #region 角色修改
      public static void BLLRolesUP(int rId, string rName)
      {
          using (DBRoles dbr = new DBRoles())
          {
              dbr.DBRolesUP(rId,rName); 
          }
      }
      #endregion

      #region 角色删除
      public static void BLLRolesDel(int rId)
      {
          using (DBRoles dbr = new DBRoles())
          {
              dbr.DBRolesDel(rId); 
          }
      }
      #endregion

      #region 员工角色关系新增查询 
      public static int BLLUsersID(string rName)
      {
          using (DBRoles dbr = new DBRoles())
          {
              // Returns the int the data layer finds for rName; what comes back when there is no
              // match is decided there.
              return dbr.DBUsersID(rName);
          }
      }
      #endregion
      #region 员工角色关系查询
      public static DataSet BLLUsersRoles(int rId)
      {
          using (DBRoles dbr = new DBRoles())
          {
              return dbr.DBUsersRoles(rId);
          }
      }
      #endregion
    }
}
