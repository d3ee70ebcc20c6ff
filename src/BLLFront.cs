/*
 * Front-desk operations. BLLGetNewQT asks the data layer for a new id string. BLLFrontInsert
 * writes a front record and updates the dish's stock on one shared SqlHelpers transaction.
 */
using System;
using CashRegister.Common;
using DA;
using CashRegister.Common.Product;

namespace BLL
{
   public static class  BLLFront
    {
        public static string BLLGetNewQT()
        {
            using (DBFront dbfront=new DBFront () )
            {
                return dbfront.DBGetNewQT();
            }
        }

        public static void BLLFrontInsert(CFront f,ProductSpu m )
        {
            //要报错的话就一点报错 
            using SqlHelpers sqlhelper = new SqlHelpers();
            // Both data objects take the same helper, so their writes fall under the transaction
            // begun below.
            using DBFront dbfront = new DBFront(sqlhelper);
            using DBMenus menu = new DBMenus(sqlhelper);
            try
            {
                sqlhelper.BeginTransaction();
                dbfront.DBFrontInsert(f);
                menu.DBMenusUpdataStock(m);
                // Reached only when both writes return; an exception skips it and is rethrown as
                // is.
                sqlhelper.CommitTransaction();
            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}
