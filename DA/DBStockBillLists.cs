/*
 * Adds, lists and edits the lines of a purchase order. Insert and update are each one SQL
 * statement whose WITH part changes the line and whose main part rewrites the order's smoney, so
 * line and total change together.
 */
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    /// <summary>Purchase order lines; each write keeps stock.smoney = the sum of the order's lines.</summary>
    public class DBStockBillLists : DBBase
    {
        public DBStockBillLists() { }

        public DBStockBillLists(SqlHelpers sh) : base(sh) { }

        public void DBStockBillListsInsert(CStockBillLists sbl)
        {
            // sblmoney is computed in SQL as quantity times price; quantity 3 at 2.5 adds 7.5 to
            // the order's smoney.
            sh.ExecuteNonQuery("with i as (insert into stockbilllists (sid, msid, sblqty, sblprice, sblmoney) values ($1, $2, $3, $4, $3 * $4) returning sid, sblmoney) "
                + "update stock s set smoney = s.smoney + i.sblmoney from i where s.sid = i.sid",
                sbl.sId, sbl.msId, sbl.sblQty, sbl.sblPrice);
        }

        public List<CStockBillLists> DBStockBillListsQueryId(string sId)
        {
            // The left join keeps a line whose dish is missing from menus, with msname null.
            return sh.Query<CStockBillLists>("select l.sblid, l.sid, l.msid, m.msname, l.sblqty, l.sblprice, l.sblmoney from stockbilllists l "
                + "left join menus m on m.msid = l.msid where l.sid = $1 order by l.sblid", sId);
        }

        public void DBStockBillListsUpdate(CStockBillLists sbl)
        {
            // The subquery still sees the line's old value, because all parts of one statement
            // read the same snapshot, so the line is excluded and its new money added; lines of 5
            // and 7, with the 7 changed to 4, give smoney 9.
            sh.ExecuteNonQuery("with u as (update stockbilllists set msid = $2, sblqty = $3, sblprice = $4, sblmoney = $3 * $4 where sblid = $1 returning sid, sblid, sblmoney) "
                + "update stock s set smoney = u.sblmoney + (select coalesce(sum(l.sblmoney), 0) from stockbilllists l where l.sid = u.sid and l.sblid <> u.sblid) "
                + "from u where s.sid = u.sid",
                sbl.sblId, sbl.msId, sbl.sblQty, sbl.sblPrice);
        }
    }
}
