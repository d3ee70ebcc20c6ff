/*
 * Creates and queries purchase orders through DBStock: getting a new order number string,
 * inserting a CStock, listing all orders, and filtering by serial id or date range. Every method
 * disposes its own DBStock on return.
 */
using System;
using DA;
using CashRegister.Common;
using System.Data;

namespace BLL
{
    public static class BLLstock
    {
        #region 采购单进货单
        public static string GetNewCG()
        {
           using (DBStock dbs = new DBStock())
            {
                // The number string comes from DBStock.GetNewCG; nothing here reserves it, so
                // taking a number and inserting an order are separate calls.
                return dbs.GetNewCG();
            }
        }
        //采购单添加
        public static void BLLStockInssert(CStock  s)
        {
            using (DBStock dbs = new DBStock())
            {
                dbs.DBStockInssert(s);
            }
        }
        //采购单查询
        public static DataSet BLLStockQuery()
        {
            using (DBStock dbs = new DBStock())
            {
                return dbs.DBStockQuery();
            }
        }
        //采购单序列号检索
        public static DataSet BLLStockQueryXX(string sId)
        {
            using (DBStock dbs = new DBStock())
            {
                return dbs.DBStockQueryXX(sId);
            }
        }
        //采购单时间检索
        public static DataSet BLLStockDateQuery(DateTime start, DateTime end)
        {
            using (DBStock dbs = new DBStock())
            {
                // start and end are passed in this order with no check that start is earlier.
                return dbs.DBStockDateQuery(start, end);
            }
        }   
        #endregion
    }
}
