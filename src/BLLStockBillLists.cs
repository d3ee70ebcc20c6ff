/*
 * Writes purchase order lines and updates menu stock in the same SqlHelpers transaction, and
 * separately updates lines or lists them by order id.
 */
using System;
using System.Collections.Generic;
using DA;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace BLL
{
    public static class BLLStockBillLists
    {
        //采购单详细添加
        public static void BLLStockBillListsInsert(CStockBillLists sbl, ProductSpu m)
        {
            // Shared by both data objects, so the line insert and the stock change run in the one
            // transaction begun on it.
            using SqlHelpers sh = new SqlHelpers();
            using DBStockBillLists dbm = new DBStockBillLists(sh);
            using DBMenus dbme = new DBMenus(sh);

            try
            {
                sh.BeginTransaction();

                dbm.DBStockBillListsInsert(sbl);

                // Runs only after the line insert returns; the commit follows only if this call
                // also returns.
                dbme.DBMenusJXGStock(m);

                sh.CommitTransaction();
            }
            catch (Exception)
            {                
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }  
        }
        //采购单修改
        public static void BLLStockBillListsUpdate(CStockBillLists sbl)
        {
            using (DBStockBillLists dbs = new DBStockBillLists())
            {
                dbs.DBStockBillListsUpdate(sbl);
            }
        }
        //根据id查询进货单明细
        public static List<CStockBillLists> BLLStockBillListsQueryId(string sId)
        {
            using (DBStockBillLists dbs = new DBStockBillLists())
            {
                return dbs.DBStockBillListsQueryId(sId);
            }
        }
    }
}
