/*
 * Wraps DBMenuType for reading, adding, renaming and deleting dish types, plus a check before
 * deletion. Each method uses its own DBMenuType, which is disposed when the using block ends.
 * Every method except the check returns the data-layer result directly. The check turns a count
 * into a bool that says whether a delete may go ahead.
 */
using System.Collections.Generic;
using DA;
using Common;
namespace BLL
{
    public static class BLLMenuType
    {
        /// <summary>
        /// 查询菜品类型
        /// </summary>
        public static List<CMenuType> BLLMenuTypeQuerg()
        {
            using (DBMenuType dbmt = new DBMenuType())
            {
                return dbmt.DBMenuTypeQuery();
            }
        }
         
        /// <summary>
        /// 查询菜品类型
        /// </summary>
        /// <param name="mtId"></param>
        public static string BLLMenuTypeIDQuery(int mtId)
        {
            using (DBMenuType dbmt = new DBMenuType())
            {
                // Takes a type id and returns a string, unlike BLLMenuTypeQuerg, which returns the
                // whole list.
                return dbmt.DBMenuTypeIDQuery(mtId);
            }
        }
        /// <summary>
        /// 菜品类型的新增
        /// </summary>
        public static void BLLMenuTypeInsert(string mtName)
        {
            using (DBMenuType dbmt = new DBMenuType())
            {
                // Inserting needs only the name string; no CMenuType object is built here.
                dbmt.DBMenuTypeInsert(mtName);
            }
        }

        /// <summary>
        /// 菜品类型的修改
        /// </summary>
        /// <param name="mt"></param>
        public static void BLLMenuTypeUpdate(CMenuType mt)
        {
            using (DBMenuType dbmt = new DBMenuType())
            {
                dbmt.DBMenuTypeUpdate(mt);
            }
        }
        /// <summary>
        /// 菜品类型的删除
        /// </summary>
        public static void BLLMenuTypeDelete(int mtId)
        {
            using (DBMenuType dbmt = new DBMenuType())
            {
                dbmt.DBMenuTypeDelete(mtId);
            }
        }

        public static bool BLLMenusTypeDeleteCheck(int mtId)
        {
            using (DBMenuType dbmt = new DBMenuType())
            {
                // The count from DBMenusTypeDeleteCheck decides the answer.
                int number = dbmt.DBMenusTypeDeleteCheck(mtId);

                // Any count above zero returns false, so the type must not be deleted. Example: 2
                // returns false and 0 returns true.
                if (number > 0)
                {
                    return false;
                }
                else { return true; }

            }
        }
    }
}
