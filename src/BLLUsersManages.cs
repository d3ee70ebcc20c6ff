using System.Data;
using CashRegister.Common;

namespace BLL
{
  public class BLLUsersManages
    {
        /// <summary>
        /// 查询用户
        /// </summary>
        /// <returns></returns>
        public DataSet BllUserSerch() 
        {
            return new DA.DBUsersManages().DBUserSearch();
        }
        /// <summary>
        /// 增加用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool BllAddUser(CUsers user)
        {   
            string pwd = "666666";
            user.CuPwd1 = StrHelper.EncryptToMD5(pwd);
            return new DA.DBUsersManages().DBAddUser(user);
        }
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool BllUpdateUser(CUsers user)
        {
            user.UnewPwd = StrHelper.EncryptToMD5(user.UnewPwd);
            return new DA.DBUsersManages().DBUpdateUser(user);
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool BllDeleteUser(CUsers user)
	    {
            return new DA.DBUsersManages().DBDeleteUser(user);
	    }
        /// <summary>
        /// 查找menu菜单
        /// </summary>
        /// <returns></returns>
        public DataSet BllMenuSearch()
        {
            return new DA.DBUsersManages().DBMenusTiaoSearch();
        }
        /// <summary>
        /// 添加角色信息
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public DataSet BllAddRole(CRoles role){
            return new DA.DBUsersManages().DBAddRoles(role);
        }
        /// <summary>
        /// 增加角色相应的菜单
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public bool BllAddRolesMenu(CRolesMenu cm) {
            return new DA.DBUsersManages().DBAddRolesMenus(cm);
        }
        /// <summary>
        /// 通过角色查询角色菜单
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public DataSet BllRolesMenusSeachByRid(CRoles role)
        {
            return new DA.DBUsersManages().DBRolesMenusSeachByRid(role);
        }
        /// <summary>
        /// 删除角色和菜单
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public bool BllDelRolesMenusByRid(CRolesMenu cm)
        {
            return new DA.DBUsersManages().DBDelRolesMenusByRid(cm);
        }
        /// <summary>
        /// 修改角色删除相应菜单和相应的角色信息
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public bool BllDelRolesMenusAndUsersAndRolesByRid(CRoles role) {
            return new DA.DBUsersManages().DBDelRolesMenusAndUsersAndRolesByRid(role);
        }
    }
}
