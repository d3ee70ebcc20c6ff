/*
 * Reads and adds purchase orders, joining the supplier and employee names through left joins so
 * orders whose fsid or eid has no match still appear with those names null. New order ids come
 * from GetNewCG.
 */
using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    /// <summary>Purchase orders (stock), ids 'CG'+yyyyMMdd+4-digit sequence of the day.</summary>
    public class DBStock : DBBase
    {
        /// <summary>
        /// Ends with a space so a where or order by clause can be appended directly.
        /// </summary>
        private const string StockSql = "select s.sid, s.fsid, f.fsname, s.eid, e.ename, s.sdate, s.smoney, s.sremark from stock s "
            + "left join fillshops f on f.fsid = s.fsid left join employees e on e.eid = s.eid ";

        public DBStock() { }

        public DBStock(SqlHelpers sh) : base(sh) { }

        public DataSet DBStockDateQuery(DateTime start, DateTime end)
        {
            // between includes both start and end.
            return sh.ExecuteDataSet(StockSql + "where s.sdate between $1 and $2 order by s.sdate", start, end);
        }

        public void DBStockInssert(CStock s)
        {
            // An unset sDate (DateTime's default) is stored as the current time.
            sh.ExecuteNonQuery("insert into stock (sid, fsid, eid, sdate, smoney, sremark) values ($1, $2, $3, $4, $5, $6)",
                s.sId, s.fsId, s.eId, s.sDate == default(DateTime) ? DateTime.Now : s.sDate, s.sMoney, s.sRemark);
        }

        public DataSet DBStockQuery()
        {
            return sh.ExecuteDataSet(StockSql + "order by s.sdate");
        }

        /// <summary>Orders whose id contains sId.</summary>
        public DataSet DBStockQueryXX(string sId)
        {
            // A null sId becomes an empty pattern, which matches every order.
            return sh.ExecuteDataSet(StockSql + "where s.sid like '%' || $1 || '%' order by s.sdate", sId ?? "");
        }

        /// <summary>
        /// Hands the CG prefix and the query listing existing order ids to DBBillConsume.NextId.
        /// </summary>
        public string GetNewCG() => DBBillConsume.NextId(sh, "CG", "select sid as id from stock");
    }
}
