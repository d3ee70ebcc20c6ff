/*
 * Handles bill lines. Getting a bill id, reading a bill's lines, deleting a line and setting its
 * remark each open their own DBBillConsume and dispose it at the end. Adding a line is different:
 * the bill data object and the menu data object share one SqlHelpers, so the line insert and the
 * stock update run on the same transaction.
 */
using System;
using System.Data;

using CashRegister.Common;
using DA;
using CashRegister.Common.Product;

namespace BLL
{
    public class BLLBillConsume
    {
        public static string BLLBillConsumeGetZdId()
        {
            using (DBBillConsume billconsume = new DBBillConsume())
            {
                return billconsume.DBBillConsumeGetZdId();
            }
        }
        public static DataSet BLLBillConsumeIDMingXi(string _zdid)
        {
            using (DBBillConsume billconsume = new DBBillConsume())
            {

                return billconsume.DBBillConsumeIDMingXi(_zdid);
            }


        }
        //菜谱明细加进去要减库存
        public static void BLLBillConsumeInsertList(CBillConsume cbll,ProductSpu cm)
        {
            // One helper is handed to both data objects; BeginTransaction must come before both
            // writes and CommitTransaction only after both have returned.
            using SqlHelpers sqlhelper = new SqlHelpers();

            using DBBillConsume billconsume = new DBBillConsume(sqlhelper);
            using DBMenus menu = new DBMenus(sqlhelper);
            try
            {
                sqlhelper.BeginTransaction();
                billconsume.DBBillConsumeInsertList(cbll);
                menu.DBMenusUpdataStock(cm);
                sqlhelper.CommitTransaction();
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; CommitTransaction is never reached on
                // this path.
                throw;
            }

        }
        //菜谱明细删掉后要加回库存
        public static void BLLBillConsumeDeleteList(string zdId, int msId,DateTime msTime)
        {
            using (DBBillConsume billconsume = new DBBillConsume())
            {
                // A line is picked out by bill id, dish id and time together, the same three keys
                // the remark update below uses.
                billconsume.DBBillConsumeDeleteList(zdId, msId, msTime);
            }
        }
        public static void BLlBillConsumeRemark(string remark, string zdId, int msId,DateTime msTime)
        {
            using (DBBillConsume bill = new DBBillConsume())
            {
                bill.DBBillConsumeRemark(remark, zdId, msId, msTime);
            }
        }
    }
}
