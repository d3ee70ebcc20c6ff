/*
 * Provides static wrappers for stock bills. Each method opens a DBStock, forwards one call and
 * disposes it, so the new bill number, the inserts and the queries run on separate data objects.
 */
using System;
using Common;
using DA;
using System.Data;

namespace BLL
{
    public static class BLLstock
    {
        public static string GetNewCG()
        {
            using (DBStock db=new DBStock ())
            {
                // Returns the next bill number as the string GetNewCG builds, fetched on its own
                // connection before any insert.
                return db.GetNewCG();
            }
        }
        /// <summary>
        /// 添加新话添加库存单据
        /// </summary>
        /// <param name="s"></param>
        public static void BLLStockInssert(CStock s)
        {
            using (DBStock dbs = new DBStock())
            {
                dbs.DBStockInssert(s);
            }
        }
        /// <summary>
        /// 添加界面显示
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLStockQuery()
        {
            using (DBStock dbs = new DBStock())
            {
                // Returns the list DataSet unchanged from DBStockQuery.
                return dbs.DBStockQuery();
            }
        }
        /// <summary>
        /// 库存单据详情显示
        /// </summary>
        /// <param name="sId"></param>
        /// <returns></returns>
        public static DataSet BLLStockQueryXX(string sId)
        {
            using (DBStock dbs = new DBStock())
            {
                // sId is a string key passed through to DBStockQueryXX.
                return dbs.DBStockQueryXX(sId);
            }
        }
        /// <summary>
        /// 查询库存单据上个月的数据
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataSet BLLStockDateQuery(DateTime start, DateTime end)
        {
            using (DBStock db = new DBStock())
            {
                // start and end are passed through as given, so the period covered is whatever
                // range the caller supplies.
                return db.DBStockDateQuery(start, end);
            }

        }

    }
}
