/*
 * Keeps products in the product table through the shared sh helper: add, check a name, look up a
 * name, list, change and delete, all keyed by productid. A product points to its type through
 * producttypeid, and the lists come back in id order.
 */
using System;
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBProduct : DBBase
    {
        public DBProduct() { }

        public DBProduct(SqlHelpers sh) : base(sh) { }

        public void DBProductDelete(int ProductID)
        {
            sh.ExecuteNonQuery("delete from product where productid = $1", ProductID);
        }

        /// <summary>Returns the new product id.</summary>
        public int DBProductInsert(CProduct p)
        {
            // The database assigns productid. "returning" hands it back as the scalar, which is
            // converted to int.
            return Convert.ToInt32(sh.ExecuteScalar("insert into product (productname, producttypeid, unit, price) values ($1, $2, $3, $4) returning productid",
                p.ProductName, p.ProductTypeID, p.Unit, p.Price));
        }

        /// <summary>Does a product of this name exist.</summary>
        public bool DBProductNameQuery(string productName)
        {
            // A match makes the scalar 1, so several products with one name still give true.
            return sh.ExecuteScalar("select 1 from product where productname = $1", productName) != null;
        }

        public string DBProductNameQuery(int productId)
        {
            return (string)sh.ExecuteScalar("select productname from product where productid = $1", productId);
        }

        public List<CProduct> DBProductQuery()
        {
            return sh.Query<CProduct>("select * from product order by productid");
        }

        public List<CProduct> DBProductTypeQueryID(int ProductTypeId)
        {
            // Only products of the given type; an unknown type gives an empty list.
            return sh.Query<CProduct>("select * from product where producttypeid = $1 order by productid", ProductTypeId);
        }

        /// <summary>Returns the number of rows changed.</summary>
        public int DBProductUpdate(CProduct p)
        {
            // Every column is overwritten, so unset fields of p are written as they are. The count
            // is 0 when no product has p.ProductID.
            return sh.ExecuteNonQuery("update product set productname = $1, producttypeid = $2, unit = $3, price = $4 where productid = $5",
                p.ProductName, p.ProductTypeID, p.Unit, p.Price, p.ProductID);
        }
    }
}
