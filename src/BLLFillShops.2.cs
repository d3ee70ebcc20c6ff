/*
 * Passes branch-shop queries and edits straight through to the data class. Each method opens a new
 * DBFillShops in a using block, makes one call, and disposes the object before returning, so no
 * connection or state is shared between calls. Exceptions from the data layer are not caught here
 * and reach the caller.
 */
using System.Collections.Generic;
using DA;
using Common;

namespace BLL
{
    //分店信息表
    public static class BLLFillShops
    {
        /// <summary>
        /// 显示所有分店
        /// </summary>
        /// <returns></returns>
        public static List<CFillShops> BLLFillShopsQuery()
        {
            using (DBFillShops db = new DBFillShops())
            {
                // Returning from inside the using block still disposes db after the list has been
                // produced.
                return db.DBFillShopsQuery();
            }
        }
        /// <summary>
        /// 通过分店简拼查询分店名称
        /// </summary>
        public static List<CFillShops> BLLFillShopsSpell(string spell)
        {
            using (DBFillShops db = new DBFillShops())
            {
                // The spell text is handed on unchanged; matching is done entirely by
                // DBFillShopsSpell.
                return db.DBFillShopsSpell(spell);
            }
        }
        /// <summary>
        /// 显示分店详细信息
        /// </summary>
        /// <param name="lName"></param>
        /// <returns></returns>
        public static List<CFillShops> BLLFillShopXX(string lName)
        {
            using (DBFillShops dbf = new DBFillShops())
            {
                return dbf.DBFillShopXX(lName);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="fsId"></param>
        public static void BLLFillShopIdDelete(int fsId)
        {
            using (DBFillShops db = new DBFillShops())
            {
                // The void insert, update and delete wrappers return no affected-row count, so an
                // exception is the only failure signal a caller gets.
                db.DBFillShopIdDelete(fsId);
            }
        }
        /// <summary>
        ///添加
        /// </summary>
        /// <param name="fs"></param>
        public static void BLLFillShopsInsert(CFillShops fs)
        {
            using (DBFillShops db = new DBFillShops())
            {
                db.DBFillShopsInsert(fs);
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        public static void BLLFillShopsUpdate(CFillShops fs)
        {
            using (DBFillShops db = new DBFillShops())
            {
                db.DBFillShopsUpdate(fs);
            }
        }



    }
}
