/*
 * Gives the screens static methods for stock-out, stock-in and quantity records, each backed by a
 * new DBDepot. Every method opens one DBDepot, makes one call, returns any result unchanged and
 * disposes the instance at the end of the using block. No state is shared between calls. Any order
 * or pairing of calls, such as deleting old rows before inserting edited ones, is left to the
 * callers.
 */
using System.Collections.Generic;
using DA;
using Common;

namespace BLL
{
    public class BLLDepot
    {
        /// <summary>
        /// 查询出库
        /// </summary>
        public static List<CDepot> BLLDepotQuery()
        {
            using (DBDepot bb = new DBDepot())
            {
                return bb.DBDepotQuery();
            }
        }
        public static bool BLLProductQuery(int productid)
         {
             using (DBDepot bb = new DBDepot())
             {
                 // Returns the bool from DBProductQuery for this productid without any further
                 // check.
                 return bb.DBProductQuery(productid);
             }
         }

        public static int BLLQty22Query(int productid)
        {
            using (DBDepot bb = new DBDepot())
            {
                // The int comes straight from DBQty22Query. BLLQty22Update below takes the same
                // productid together with a new qty22 value.
                return bb.DBQty22Query(productid);
            }
        }


       /// <summary>
       /// 新增出库
       /// </summary>
       /// <param name="c"></param>
        public static void BLLDepotInsert(CDepotStandard c)
        {
            using (DBDepot bb = new DBDepot())
            {
                bb.DBDepotInsert(c);
            }
        }


       /// <summary>
      /// 更新出库
       /// </summary>
       /// <param name="newcs"></param>
        public static void BLLDepotUpdate(CDepotStandard newcs)
        {
            using (DBDepot bb = new DBDepot())
            {
                bb.DBDepotUpdate(newcs);
            }
        }

        /// <summary>
        /// 入库新增
        /// </summary>
        /// <param name="cs"></param>
        public static void BLLStockinsert(CDepotStandard cs)
        {
            using (DBDepot bb = new DBDepot())
            {
                bb.DBStockinsert(cs);
            }
        }

        public static void BLLQty22Update(int qty22, int productid)
        {
            using (DBDepot bb = new DBDepot())
            {
                // Argument order is qty22 first, then productid, which is the reverse of the order
                // most other methods here use.
                bb.DBQty22Update(qty22,productid);
            }
        }

      
        /// <summary>
        /// 根据OrderId查询出库数据
        /// </summary>
        /// <param name="orderId"></param>
        public static CDepotStandard BLLDepotQuery(int orderId)
        {
            using (DBDepot bb = new DBDepot())
            {
                // Overload of BLLDepotQuery: with no argument it returns a List<CDepot>, and with
                // an orderId it returns a single CDepotStandard.
                return bb.DBDepotQuery(orderId);
            }
        }

       /// <summary>
       /// 根据Id删除出库表的信息
       /// </summary>
       /// <param name="p"></param>
        public static void BLLDepotDelete(int p)
        {
            using (DBDepot bb = new DBDepot())
            {
                bb.DBDepotDelete(p);
            }
        }

       /// <summary>
       /// 查询入库表的所有信息
       /// </summary>
        public static List<CDepot> BLLStocktQuery()
        {
            using (DBDepot bb = new DBDepot())
            {
                return bb.DBStockQuery();
            }
        }

       /// <summary>
       /// 出库修改时，用于删除出库列表信息（除上次的修改数据之外）
       /// </summary>
       /// <param name="productId"></param>
        public static void BLLDepotQtyDelete(int productId)
        {
            using (DBDepot bb = new DBDepot())
            {
                // Used when a stock-out entry is edited; it deletes rows by productId through
                // DBDepotQtyDelete.
                bb.DBDepotQtyDelete(productId);
            }
        }

       /// <summary>
       /// 入库修改时，用于删除入库列表信息（除上次的修改数据之外）
       /// </summary>
       /// <param name="productId"></param>
        public static void BLLStocktDelete(int productId)
        {
            using (DBDepot bb = new DBDepot())
            {
                // The stock-in counterpart of BLLDepotQtyDelete; it deletes rows by productId
                // through DBStocktDelete.
                bb.DBStocktDelete(productId);
            }
        }

       /// <summary>
        /// 更新库存表的数量
       /// </summary>
       /// <param name="cd"></param>
        public static bool BLLUpdateProQty(CDepot cd)
        {
            using (DBDepot bb = new DBDepot())
            {
                // Returns the bool from DBUpdateProQty unchanged, so callers can see whether the
                // quantity update was reported as done.
                return bb.DBUpdateProQty(cd);
            }
        }

        /// <summary>
        /// 更新进出库历史表的数量
        /// </summary>
        /// <param name="cd"></param>
        /// <param name="Qty1"></param>
        public static bool BLLUpdateProQtyStock(CDepot cd, int Qty1)
        {
            using (DBDepot bb = new DBDepot())
            {
                // Passes Qty1 alongside the CDepot and returns the bool from DBUpdateProQtyStock
                // unchanged.
                return bb.DBUpdateProQtyStock(cd, Qty1);
            }
        }
    }
}
