/*
 * Business-layer wrappers for bill consumption records. Each method opens a DBBillConsume,
 * forwards its arguments, returns the result unchanged and disposes the object on exit.
 * BLLBillConsumeInsertList alone shares one SqlHelpers between DBBillConsume and DBMenus, so the
 * bill insert and the stock update run inside a single transaction.
 */
namespace BLL
{
    using Common;
    using DA;
    using System;
    using System.Data;

    public class BLLBillConsume
    {
         
        public static string BLLBillConsumeGetZdId()
        {
            using (DBBillConsume dbb = new DBBillConsume())
            {
                return dbb.DBBillConsumeGetZdId();
            }
        }
         
        public static DataSet BLLBillConsumeIDMingXi(string _zdid)
        {
            using (DBBillConsume dbb = new DBBillConsume())
            {
                return dbb.DBBillConsumeIDMingXi(_zdid);
            }
        }
         
        /// <summary>
        /// Order matters here. The transaction begins before either write and commits only after
        /// both return. Any exception skips the commit and is rethrown unchanged. The using
        /// declarations dispose dbm, dbb and sh in that reverse order.
        /// </summary>
        public static void BLLBillConsumeInsertList(CBillConsume cbll, CMenus cm)
        {
            using SqlHelpers sh = new SqlHelpers();
            using DBBillConsume dbb = new DBBillConsume(sh);
            using DBMenus dbm = new DBMenus(sh);
            try
            {
                sh.BeginTransaction();
                dbb.DBBillConsumeInsertList(cbll);
                dbm.DBMenusUpdataStock(cm);
                sh.CommitTransaction();
            }
            catch (Exception)
            {
                throw ;
            }
        }
         
        public static void BLLBillConsumeDeleteList(string zdId, int msId, DateTime msTime)
        {
            using (DBBillConsume dbb = new DBBillConsume())
            {
                dbb.DBBillConsumeDeleteList(zdId, msId, msTime);
            }
        }
         
        public static void BLlBillConsumeRemark(string remark, string zdId, int msId, DateTime msTime)
        {
            using (DBBillConsume dbb = new DBBillConsume())
            {
                dbb.DBBillConsumeRemark(remark, zdId, msId, msTime);
            }
        }
    }
}
