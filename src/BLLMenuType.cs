/*
 * Manages menu types held as ProductClass: list, name lookup by id, insert, update and delete,
 * each through its own short-lived DBMenuType. A separate check turns a count into a yes or no for
 * deletion.
 */
using System.Collections.Generic;
using DA;
using CashRegister.Common.Product;

namespace BLL
{
    //菜单类型操作类
    public static class BLLMenuType
    {
        //菜单类型查询
        public static List<ProductClass> BLLMenuTypeQuerg()
        {
            using (DBMenuType dbt = new DBMenuType())
            {
                return dbt.DBMenuTypeQuery();
            }
        }
        //菜单ID查询
        public static string BLLMenuTypeIDQuery(int mtId)
        {
            using (DBMenuType dbt = new DBMenuType())
            {
                return dbt.DBMenuTypeIDQuery(mtId);
            }
        }
        //菜单新增
        public static void BLLMenuTypeInsert(string mtName)
        {
            using (DBMenuType dbt = new DBMenuType())
            {
                // Returns nothing, so a failed insert shows up only as an exception from the data
                // layer.
                dbt.DBMenuTypeInsert(mtName);
            }
        }
        //菜单修改
        public static void BLLMenuTypeUpdate(ProductClass mt)
        {
            using (DBMenuType dbt = new DBMenuType())
            {
                dbt.DBMenuTypeUpdate(mt);
            }
        }

        //菜单删除
        public static void BLLMenuTypeDelete(int mtId)
        {
            using (DBMenuType dbt = new DBMenuType())
            {
                dbt.DBMenuTypeDelete(mtId);
            }
        }

        //菜单删除判断
        public static bool BLLMenusTypeDeleteCheck(int mtId)
        {
            using (DBMenuType dbt = new DBMenuType())
            {
                int i = dbt.DBMenusTypeDeleteCheck(mtId);
                // True only when the count is zero or less; a count of 3 gives false and 0 gives
                // true. BLLMenuTypeDelete does not run this check itself.
                if (i > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

    }
}
