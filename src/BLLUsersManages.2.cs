/*
 * Provides instance methods for user, role and role-menu management. Each one creates a fresh
 * DBUsersManages for a single call and returns its result. Only the add-user and update-user paths
 * change the data first: adding a user sets CuPwd1 to the MD5 of a fixed default string, and
 * updating replaces UnewPwd with its MD5 before the data layer sees it.
 */
using System.Data;
using DA;
using Common;

namespace BLL
{
    public class BLLUsersManages
    {
        /// <summary>
        /// 用户查询方法
        /// </summary>
        /// <returns></returns>
        public DataSet BllUserSerch()
        {
            DataSet ds = new DBUsersManages().DBUserSearch();
            return ds;
        }

        /// <summary>
        /// 添加用户方法
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool BllAddUser(CUsers user)
        {
            string str = "666666";
            // Whatever CuPwd1 the caller set is overwritten, so every user created through this
            // method starts with the same stored hash.
            user.CuPwd1 = Common.StrHelper.EncryptToMD5(str);
            bool flag = new DBUsersManages().DBAddUser(user);
            return flag;
        }

        /// <summary>
        /// 修改用户方法
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool BllUpdateUser(CUsers user)
        {
            // UnewPwd must hold plain text on entry. A value that is already hashed would be
            // hashed again, and the stored value would then match neither form.
            user.UnewPwd = Common.StrHelper.EncryptToMD5(user.UnewPwd);
            bool flag = new DBUsersManages().DBUpdateUser(user);
            return flag;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool BllDeleteUser(CUsers user)
        {
            // Returns the data layer's flag; no password handling is needed for a delete.
            bool flag = new DBUsersManages().DBDeleteUser(user);
            return flag;
        }
        /// <summary>
        /// 菜单查询
        /// </summary>
        /// <returns></returns>
        public DataSet BllMenuSearch()
        {
            DataSet ds = new DBUsersManages().DBMenusTiaoSearch();
            return ds;
        }
        /// <summary>
        /// 添加角色
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public DataSet BllAddRole(CRoles role)
        {
            // Adding a role returns a DataSet instead of a flag, exactly as DBAddRoles returns it.
            DataSet ds = new DBUsersManages().DBAddRoles(role);
            return ds;
        }
        /// <summary>
        /// 为用户组分配权限
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public bool BllAddRolesMenu(CRolesMenu cm)
        {
            bool flag = new DBUsersManages().DBAddRolesMenus(cm);
            return flag;
        }
        /// <summary>
        /// 根据用户组Id查询用户组权限菜单中的msID
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public DataSet BllRolesMenusSeachByRid(CRoles role)
        {
            // The role object is passed whole; DBRolesMenusSeachByRid selects by its ID.
            DataSet ds = new DBUsersManages().DBRolesMenusSeachByRid(role);
            return ds;
        }
        /// <summary>
        /// 根据用户组Id删除用户组对应的菜单
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public bool BllDelRolesMenusByRid(CRolesMenu cm)
        {
            bool flag = new DBUsersManages().DBDelRolesMenusByRid(cm);
            return flag;
        }
        /// <summary>
        /// 根据RoId 删除用户组，用户组权限菜单中的数据
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public bool BllDelRolesMenusAndUsersAndRolesByRid (CRoles role)
        {
            bool flag = new DBUsersManages().DBDelRolesMenusAndUsersAndRolesByRid(role);
            return flag;
        }

    }
}
