/*
 * Lists, looks up, inserts, updates and deletes CProduct records through DBProduct, one disposed
 * instance per call, and reads product types through DBProductType. The two overloads of
 * BLLProductNameQuery differ by argument: an int id gives back a string, and a string gives back a
 * bool.
 */
using System.Collections.Generic;
using DA;
using CashRegister.Common;

namespace BLL
{
    //菜单操作
    public class BLLProduct
    {
        //菜单查询
        public static List<CProduct> BLLProductQuery()
        {
            using (DBProduct dbp = new DBProduct())
            {
                return dbp.DBProductQuery();
            }
        }
        //根据商品ID查询
        public static string BLLProductNameQuery(int productId)
        {
            using (DBProduct dbp = new DBProduct())
            {
                return dbp.DBProductNameQuery(productId);
            }
        }
        //根据商品类型查询
        public static List<CProduct> BLLProductTypeQueryID(int ProductTypeId)
        {
            using (DBProduct dbp = new DBProduct())
            {
                return dbp.DBProductTypeQueryID(ProductTypeId);
            }
        }
        //菜单名称判断
        public static bool BLLProductNameQuery(string p)
        {
            using (DBProduct dbp = new DBProduct())
            {
                return dbp.DBProductNameQuery(p);
            }
        }

        //菜单类型查询
        public static List<CProductType> BLLProductTypeQuerg()
        {
            using (DBProductType dbpt = new DBProductType())
            {
                // Same data call as BLLProductType.BLLProductTypeQuerg, so both return the same
                // list.
                return dbpt.DBProductTypeQuery();
            }
        }
        //菜单删除
        public static void DBProductDelete(int ProductID)
        {
            using (DBProduct dbp = new DBProduct())
            {
                // Returns nothing, so the caller learns of a failure only through an exception.
                dbp.DBProductDelete(ProductID);
            }
        }
        //菜单新增
        public static int BLLProductInsert(CProduct p)
        {
            using (DBProduct dbp = new DBProduct())
            {
               return dbp.DBProductInsert(p);
            }
        }
        //菜单修改
        public static int BLLProductUP(CProduct p)
        {
            using (DBProduct dbp = new DBProduct())
            {
               // Returns DBProductUpdate's int unchanged; this layer neither checks nor interprets
               // it.
               return dbp.DBProductUpdate(p);
                
            }
        }
    }
}
