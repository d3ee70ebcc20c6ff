/*
 * Forwards warehouse stock operations to DBDepot. These cover listing and reading depot records,
 * insert, update and delete, stock-out records and their cancellation, and quantity updates. Each
 * method creates and disposes its own DBDepot. A change built from several of these calls, such as
 * reading a quantity and then writing a new one, therefore runs as separate data-layer calls with
 * separate objects.
 */
using CashRegister.Common;
using System.Collections.Generic;
using DA;

namespace BLL
{
    public class BLLDepot
    {
        public static List<CDepot> BLLDepotQuery()
        {
            using (DBDepot db = new DBDepot())
            {
                return db.DBDepotQuery();
            }
        }

        /// <summary>
        /// Returns the data layer's bool for the product id unchanged.
        /// </summary>
        public static bool BLLProductQuery(int productid)
        {
            using (DBDepot db = new DBDepot())
            {
                return db.DBProductQuery(productid);
            }

        }

        /// <summary>
        /// Reads the value that BLLQty22Update writes for the same product id; a caller changing it
        /// makes the read and the write as two separate calls.
        /// </summary>
        public static int BLLQty22Query(int productid)
        {
            using (DBDepot db = new DBDepot())
            {
                return db.DBQty22Query(productid);
            }
        }

        public static void BLLDepotInsert(CDepotStandard c)
        {

            using (DBDepot db = new DBDepot())
            {
                db.DBDepotInsert(c);
            }


        }

        public static void BLLDepotUpdate(CDepotStandard newcs)
        {
            using (DBDepot db = new DBDepot())
            {
                db.DBDepotUpdate(newcs);
            }
        }

        /// <summary>
        /// Writes through DBStockinsert, while BLLDepotInsert writes through DBDepotInsert; both
        /// take a CDepotStandard.
        /// </summary>
        public static void BLLStockinsert(CDepotStandard cs)
        {
            using (DBDepot db = new DBDepot())
            {
                db.DBStockinsert(cs);
            }

        }

        //更新出库表
        public static void BLLQty22Update(int qty22, int productid)
        {
            using (DBDepot db = new DBDepot())
            {
                db.DBQty22Update(qty22, productid);
            }

        }

        /// <summary>
        /// Overload of BLLDepotQuery: with no argument it lists every CDepot, and with an id it
        /// returns one CDepotStandard.
        /// </summary>
        public static CDepotStandard BLLDepotQuery(int orderId)
        {
            using (DBDepot depot = new DBDepot())
            {
                return depot.DBDepotQuery(orderId);
            }

        }

        public static void BLLDepotDelete(int p)
        {
            using (DBDepot depot = new DBDepot())
            {
                depot.DBDepotDelete(p);
            }


        }

        //出库
        public static List<CDepot> BLLStocktQuery()
        {
            using (DBDepot db = new DBDepot())
            {
                return db.DBStockQuery();
            }
        }
        /// <summary>
        /// 进行出库操作
        /// </summary>
        /// <param name="productId"></param>
        public static void BLLDepotQtyDelete(int productId)
        {
            using (DBDepot db = new DBDepot())
            {
                db.DBDepotQtyDelete(productId);
            }
        }


        /// <summary>
        /// 取消出库操作
        /// </summary>
        /// <param name="productId"></param>
        public static void BLLStocktDelete(int productId)
        {
            using (DBDepot db = new DBDepot())
            {
                db.DBStocktDelete(productId);
            }
        }


        /// <summary>
        /// Returns the data layer's success flag for the quantity change.
        /// </summary>
        public static bool BLLUpdateProQty(CDepot cd)
        {
            using (DBDepot db = new DBDepot())
            {
                return db.DBUpdateProQty(cd);
            }
        }

        /// <summary>
        /// Same as BLLUpdateProQty but also passes Qty1 on to DBUpdateProQtyStock.
        /// </summary>
        public static bool BLLUpdateProQtyStock(CDepot cd, int Qty1)
        {
            using (DBDepot db = new DBDepot())
            {
                return db.DBUpdateProQtyStock(cd, Qty1);
            }
        }

    }
}
