using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;

namespace DA
{
    /// <summary>
    /// depot: one row of stock per product (qty in store, qty22 the outgoing quantity);
    /// depotout: the stock-out records (outstate 0 pending, 1 carried out).
    /// </summary>
    public class DBDepot : DBBase
    {
        private const string DepotSql = "select d.orderid, d.productid, p.productname, d.stid, d.qty, d.qty22, d.price, d.indate from depot d join product p on p.productid = d.productid order by d.orderid";

        public DBDepot() { }

        public DBDepot(SqlHelpers sh) : base(sh) { }

        public DataSet DBDeporyQueryDataSet()
        {
            return sh.ExecuteDataSet(DepotSql);
        }

        public void DBDepotDelete(int orderId)
        {
            sh.ExecuteNonQuery("delete from depot where orderid = $1", orderId);
        }

        public void DBDepotInsert(CDepotStandard c)
        {
            sh.ExecuteNonQuery("insert into depot (productid, stid, qty, qty22, price, indate) values ($1, $2, $3, $4, $5, $6)",
                c.productId, c.stId, c.qty, c.qty22, c.price, InDate(c.inDate));
        }

        /// <summary>进行出库操作: the pending stock-outs of the product are carried out (can no longer be cancelled).</summary>
        public void DBDepotQtyDelete(int productId)
        {
            sh.ExecuteNonQuery("update depotout set outstate = 1 where productid = $1 and outstate = 0", productId);
        }

        public List<CDepot> DBDepotQuery()
        {
            return sh.Query<CDepot>(DepotSql);
        }

        public CDepotStandard DBDepotQuery(int orderId)
        {
            List<CDepotStandard> l = sh.Query<CDepotStandard>("select * from depot where orderid = $1", orderId);
            return l.Count > 0 ? l[0] : null;
        }

        public void DBDepotUpdate(CDepotStandard newcs)
        {
            sh.ExecuteNonQuery("update depot set productid = $2, stid = $3, qty = $4, qty22 = $5, price = $6, indate = $7 where orderid = $1",
                newcs.orderId, newcs.productId, newcs.stId, newcs.qty, newcs.qty22, newcs.price, InDate(newcs.inDate));
        }

        /// <summary>Is the product in the depot.</summary>
        public bool DBProductQuery(int productid)
        {
            return sh.ExecuteScalar("select 1 from depot where productid = $1", productid) != null;
        }

        public int DBQty22Query(int productid)
        {
            object o = sh.ExecuteScalar("select qty22 from depot where productid = $1", productid);
            return o == null ? 0 : Convert.ToInt32(o);
        }

        public void DBQty22Update(int qty22, int productid)
        {
            sh.ExecuteNonQuery("update depot set qty22 = $1 where productid = $2", qty22, productid);
        }

        /// <summary>The stock-out records; orderId is the record id (outid), inDate its date.</summary>
        public List<CDepot> DBStockQuery()
        {
            return sh.Query<CDepot>("select o.outid as orderid, o.productid, p.productname, o.stid, o.qty, o.price, o.outdate as indate from depotout o join product p on p.productid = o.productid order by o.outid");
        }

        /// <summary>Records a stock-out of cs.qty of the product and takes it from the depot, in one statement;
        /// throws when the product is not in the depot (the qty check throws when there is not enough).</summary>
        public void DBStockinsert(CDepotStandard cs)
        {
            int n = sh.ExecuteNonQuery("with u as (update depot set qty = qty - $2 where productid = $1 returning productid, stid, price) "
                + "insert into depotout (productid, stid, qty, price, outdate) select productid, stid, $2, price, $3 from u",
                cs.productId, cs.qty, InDate(cs.inDate));
            if (n == 0) throw new InvalidOperationException("product " + cs.productId + " is not in the depot");
        }

        /// <summary>取消出库操作: the pending stock-outs of the product go back into the depot and are removed.</summary>
        public void DBStocktDelete(int productId)
        {
            sh.ExecuteNonQuery("with o as (delete from depotout where productid = $1 and outstate = 0 returning qty) "
                + "update depot set qty = qty + (select sum(qty) from o) where productid = $1 and exists (select 1 from o)", productId);
        }

        /// <summary>Sets the depot quantity of cd.productId to cd.qty.</summary>
        public bool DBUpdateProQty(CDepot cd)
        {
            return sh.ExecuteNonQuery("update depot set qty = $1 where productid = $2", cd.qty, cd.productId) > 0;
        }

        /// <summary>Changes the pending stock-out record cd.orderId (a row of DBStockQuery) to the quantity newQty,
        /// and the depot quantity of its product by the difference, in one statement.</summary>
        public bool DBUpdateProQtyStock(CDepot cd, int newQty)
        {
            return sh.ExecuteNonQuery("with o as (select productid, qty from depotout where outid = $1 and outstate = 0), "
                + "u as (update depotout set qty = $2 where outid = $1 and outstate = 0) "
                + "update depot d set qty = d.qty + o.qty - $2 from o where d.productid = o.productid", cd.orderId, newQty) > 0;
        }

        private static DateTime InDate(DateTime d)
        {
            return d == default(DateTime) ? DateTime.Now : d;
        }
    }
}
