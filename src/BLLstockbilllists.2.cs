/*
 * Handles stock-bill detail lines. Inserting a line and changing the dish's stock run in one
 * transaction on a shared SqlHelpers, so the detail table and the dish stock stay in step. Update
 * and lookup are single calls on their own DBStockBillLists.
 */
using System;
using System.Collections.Generic;
using Common;
using DA;


namespace BLL
{
    public static class BLLStockBillLists
    {

        /// <summary>
        /// 点击确认按键，往详情表中添加数据，更改菜品表会撤成数量
        /// </summary>
        /// <param name="sbl"></param>
        public static void BLLStockBillListsInsert(CStockBillLists sbl, CMenus m)
        {
            //使用sqlhelpers类中的开启和提交事务
            //做增删改操作时需要将构建参数改为公共的
            using SqlHelpers sqlh = new SqlHelpers();
            using DBStockBillLists dsbl = new DBStockBillLists(sqlh);
            using DBMenus db = new DBMenus(sqlh);
            try
            {
                // Both data objects were built on sqlh, so the transaction must begin before
                // either write.
                sqlh.BeginTransaction();
                dsbl.DBStockBillListsInsert(sbl);
                // If this stock change throws, the detail insert above is left uncommitted,
                // because CommitTransaction is skipped.
                db.DBMenusJXGStock(m);
                sqlh.CommitTransaction();
            }
            catch (Exception)
            {
                // Rethrows unchanged so the caller sees the original failure.
                throw;
            }
        }

        /// <summary>
        /// 添加新话修改库存单据详情
        /// </summary>
        /// <param name="sbl"></param>
        public static void BLLStockBillListsUpdate(CStockBillLists sbl)
        {
            using (DBStockBillLists dsbl = new DBStockBillLists())
            {
                // This runs outside any transaction, so the dish stock is not adjusted along with
                // the update.
                dsbl.DBStockBillListsUpdate(sbl);
            }
        }

        /// <summary>
        /// 根据Id查询库存单据详情
        /// </summary>
        /// <param name="sId"></param>
        /// <returns></returns>
        public static List<CStockBillLists> BLLStockBillListsQueryId(string sId)
        {
            using (DBStockBillLists dsbl = new DBStockBillLists())
            {
                return dsbl.DBStockBillListsQueryId(sId);
            }
        }
    }
}
