/*
 * Keeps product types in producttype through the shared sh helper. Both insert methods pass into
 * one private Insert, which fills in the creation time when none is given. Types are listed in two
 * forms, one with the store name joined in. DBProductTypeSelect counts the products of a type,
 * which callers can check before DBProductTypeDelete; the delete itself runs with no such check.
 */
using System;
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    /// <summary>Product types; storeid is the store type (storehousetype.stid) they belong to.</summary>
    public class DBProductType : DBBase
    {
        public DBProductType() { }

        public DBProductType(SqlHelpers sh) : base(sh) { }

        public void DBProductTypeDelete(int ProductTypeID)
        {
            sh.ExecuteNonQuery("delete from producttype where producttypeid = $1", ProductTypeID);
        }

        public void DBProductTypeInsert(CProductType p)
        {
            Insert(p.ProductTypeName, p.Comments, p.StoreID, p.CreateUserID, p.CreateDateTime);
        }

        public void DBProductTypeInsert1(string ProductTypeName, string Comments, int StoreID, string CreateUserID, DateTime CreateDateTime)
        {
            Insert(ProductTypeName, Comments, StoreID, CreateUserID, CreateDateTime);
        }

        /// <summary>
        /// storeId is nullable, so a missing store is written as null. A default time is replaced
        /// by the current local time: for example, a CProductType with no CreateDateTime gets the
        /// moment of the insert.
        /// </summary>
        private void Insert(string name, string comments, int? storeId, string userId, DateTime time)
        {
            sh.ExecuteNonQuery("insert into producttype (producttypename, comments, storeid, createuserid, createdatetime) values ($1, $2, $3, $4, $5)",
                name, comments, storeId, userId, time == default(DateTime) ? DateTime.Now : time);
        }

        /// <summary>餐厅类型查询: the types with the name of their store (StoreName).</summary>
        public List<CProductType> DBProductTypeQU()
        {
            // The left join keeps types whose storeid matches no store type, with storename null.
            return sh.Query<CProductType>("select t.*, s.stname as storename from producttype t left join storehousetype s on s.stid = t.storeid order by t.producttypeid");
        }

        /// <summary>菜单类型查询: the types alone.</summary>
        public List<CProductType> DBProductTypeQuery()
        {
            return sh.Query<CProductType>("select * from producttype order by producttypeid");
        }

        /// <summary>Number of products of the type (a type in use may not be deleted).</summary>
        public int DBProductTypeSelect(int ProductTypeID)
        {
            // count(*) always returns one row, so a type without products gives 0.
            return Convert.ToInt32(sh.ExecuteScalar("select count(*) from product where producttypeid = $1", ProductTypeID));
        }

        /// <summary>Returns the number of rows changed.</summary>
        public int DBProductTypeUpdate(CProductType p)
        {
            // createdatetime is not in the set list, so the creation time stays as inserted. The
            // count is 0 when no type has p.ProductTypeID.
            return sh.ExecuteNonQuery("update producttype set producttypename = $1, comments = $2, storeid = $3, createuserid = $4 where producttypeid = $5",
                p.ProductTypeName, p.Comments, p.StoreID, p.CreateUserID, p.ProductTypeID);
        }
    }
}
