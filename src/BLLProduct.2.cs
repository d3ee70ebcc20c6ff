/*
 * Gives static methods over products: listing, lookups by id, type or name, delete, insert and
 * update. It also lists product types. Each call creates and disposes its own DBProduct, except
 * the type listing, which uses DBProductType. Results are returned unchanged, and no state is kept
 * between calls.
 */
using System.Collections.Generic;
using DA;
using Common;
namespace BLL
{
    public class BLLProduct
    {
        /// <summary>
        /// 查询商品
        /// </summary>
        public static List<CProduct> BLLProductQuery()
        {
            using (DBProduct dbp = new DBProduct())
            {
                return dbp.DBProductQuery();
            }
        }
        /// <summary>
        /// 根据商品Id来查询商品名
        /// </summary>
        public static string BLLProductNameQuery(int productId)
        {
            using (DBProduct dbp = new DBProduct())
            {
                // One of two BLLProductNameQuery overloads: this one takes an int id and returns
                // the name string.
                return dbp.DBProductNameQuery(productId);
            }
        }
        /// <summary>
        /// 根据商品类型Id查询商品集合
        /// </summary>
        public static List<CProduct> BLLProductTypeQueryID(int ProductTypeId)
        {
            using (DBProduct dbp = new DBProduct())
            {
                return dbp.DBProductTypeQueryID(ProductTypeId);
            }
        }
        /// <summary>
        /// 根据商品名称查询商品是否存在
        /// </summary>
        public static bool BLLProductNameQuery(string p)
        {
            using (DBProduct dbp = new DBProduct())
            {
                // The other overload takes a name string and returns a bool telling whether the
                // product exists, as DBProductNameQuery reports it.
                return dbp.DBProductNameQuery(p);
            }
        }
        /// <summary>
        /// 查询商品类型
        /// </summary>
        public static List<CProductType> BLLProductTypeQuerg()
        {
            using (DBProductType dbp = new DBProductType())
            {
                // This is the only method here that uses DBProductType rather than DBProduct.
                return dbp.DBProductTypeQuery();
            }
        }
        /// <summary>
        /// 删除商品
        /// </summary>
        public static void DBProductDelete(int ProductID)
        {
            // Despite the DB prefix this is a business-layer method; it deletes by ProductID with
            // no check of its own.
            using (DBProduct dbp = new DBProduct())
            {
                dbp.DBProductDelete(ProductID);
            }
        }
        /// <summary>
        /// 新增商品
        /// </summary>
       
        public static int BLLProductInsert(CProduct p)
        {
            using (DBProduct dbp = new DBProduct())
            {
                // The int from DBProductInsert is returned to the caller unchanged.
                return dbp.DBProductInsert(p);
            }
        }
        /// <summary>
        /// 修改商品
        /// </summary>
        public static int BLLProductUP(CProduct p)
        {
            using (DBProduct dbp = new DBProduct())
            {
                // Returns the int from DBProductUpdate.
                return dbp.DBProductUpdate(p);
            }
        }
    }
}
