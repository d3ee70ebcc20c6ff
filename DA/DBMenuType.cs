/*
 * Dish types (menutype): lookups and edits by id. DBMenusTypeDeleteCheck gives a caller the count
 * of dishes to test before calling DBMenuTypeDelete, which makes no such check itself.
 */
using System;
using System.Collections.Generic;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMenuType : DBBase
    {
        public DBMenuType() { }

        public DBMenuType(SqlHelpers sh) : base(sh) { }

        public void DBMenuTypeDelete(int mtId)
        {
            sh.ExecuteNonQuery("delete from menutype where mtid = $1", mtId);
        }

        public string DBMenuTypeIDQuery(int mtId)
        {
            // Null when no type has that id.
            return (string)sh.ExecuteScalar("select mtname from menutype where mtid = $1", mtId);
        }

        public void DBMenuTypeInsert(string mtName)
        {
            // Only the name is set; mtparent is left to the column's default, while
            // DBMenuTypeUpdate sets it.
            sh.ExecuteNonQuery("insert into menutype (mtname) values ($1)", mtName);
        }

        public List<ProductClass> DBMenuTypeQuery()
        {
            return sh.Query<ProductClass>("select * from menutype order by mtid");
        }

        public void DBMenuTypeUpdate(ProductClass mt)
        {
            sh.ExecuteNonQuery("update menutype set mtname = $1, mtparent = $2 where mtid = $3", mt.mtName, mt.mtParent, mt.mtId);
        }

        /// <summary>Number of dishes of the type; more than 0 blocks deleting it.</summary>
        public int DBMenusTypeDeleteCheck(int mtId)
        {
            return Convert.ToInt32(sh.ExecuteScalar("select count(*) from menus where mtid = $1", mtId));
        }
    }
}
