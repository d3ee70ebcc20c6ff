/*
 * Handles the dish catalogue and reports through DBMenus. It lists and searches dishes, reads
 * tastes, changes stock, builds sales reports for a date range, for today and for history, and
 * inserts and updates dishes. It also lists, deletes and inserts suppliers. Most methods open a
 * DBMenus in a using block and return its result unchanged. The three supplier methods hold theirs
 * in a using declaration.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CashRegister.Common.Product;
using DA;

namespace BLL
{
    public static class BLLMenus
    {
        /// <summary>
        /// 菜品表的所有数据
        /// </summary>
        public static List<ProductSpu> BLLMenusQuery()
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusQuery();
            }
        }

        //查询菜品的ID
        public static int BLLMenusNameQueryID(int typeid, string msName)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusNameQueryID(typeid, msName);
            }
        }
        //查询菜转化
        public static List<ProductSpu> BLLMenusQueryMsSpell(string spell)
        {
            using (DBMenus mm = new DBMenus())
            {
                return mm.DBMenusQueryMsSpell(spell);
            }
        }

        /// <summary>
        /// 查询所有要打印的菜单
        /// </summary>
        public static List<ProductSpu> BLLMenusStoreType(int stid)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusStoreType(stid);
            }
        }

        //通过菜品类型的ID查询菜单
        public static List<ProductSpu> BLLMenusTypeQueryID(int mtId)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQueryID(mtId);
            }
        }

        /// <summary>
        /// Returns a list even when a single id is given.
        /// </summary>
        public static List<ProductSpu> BLLMenusIDQueryID(int msId)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusIDQueryID(msId);
            }
        }
        public static void DBMenusDelete(int msId)
        {
            using (DBMenus menus = new DBMenus())
            {
                menus.DBMenusDelete(msId);
            }
        }

        public static DataSet BLLTasteQueryID(int msId)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBTasteQueryID(msId);
            }
        }

        public static Boolean DBTestQueryIdCheck(int msid)
        {
            using (DBMenus menu = new DBMenus())
            {
                // A positive count gives false and anything else gives true: 0 gives true and 2
                // gives false.
                int i = menu.DBTestQueryIdCheck(msid);
                if (i > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }



        public static DataSet BLLMenuAndStore()
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenuAndStore();
            }
        }

        /// <summary>
        /// Same as BLLMenuAndStore but narrowed by the spell string in the data layer.
        /// </summary>
        public static DataSet BLLMenuAndStoreBySpell(string spell)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenuAndStoreBySpell(spell);
            }
        }

        /// <summary>
        /// Forwards to DBMenusJXGStock, a different data-layer stock call from DBMenusUpdataStock.
        /// </summary>
        public static void BLLMenusJXGStock(ProductSpu cm)
        {
            using (DBMenus menus = new DBMenus())
            {
                menus.DBMenusJXGStock (cm);
            }
        }
        /// <summary>
        /// The same stock update that BLLBillConsumeInsertList and BLLFrontInsert run inside their
        /// transactions, here on a DBMenus of its own rather than a shared SqlHelpers.
        /// </summary>
        public static void BLLMenusUpdataStock(ProductSpu cm)
        {
            using (DBMenus menus = new DBMenus())
            {
                menus.DBMenusUpdataStock(cm);
            }
        }

        //报表================================================================================
        public static DataSet BLLMenusTypeQuery(DateTime start, DateTime end)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQuery(start, end);
            }
        }

        /// <summary>
        /// 获取营业数据===今天
        /// </summary>
        public static DataSet BLLMenusTypeQueryAcount(DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQueryACount(dt);
            }
        }

        /// <summary>
        /// 获取营业数据===历史记录
        /// </summary>
        public static DataSet BLLMenusTypeQueryAcountHisTory(DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQueryAcountHisTory(dt);
            }
        }

        /// <summary>
        /// Same as BLLMenusTypeQuery but narrowed to one dish type id.
        /// </summary>
        public static DataSet BLLMenusTypeQueryCaiPin(int mtid, DateTime start, DateTime end)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQueryCaiPin(mtid, start, end);
            }
        }

        /// <summary>
        /// 营业数据===今天
        /// </summary>
        public static DataSet BLLMenusTypeQueryCaiPinAcount(int mtid, DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQueryCaiPinAcount(mtid, dt);
            }
        }

        /// <summary>
        /// 营业数据===历史记录
        /// </summary>
        public static DataSet BLLMenusTypeQueryCaiPinAcountHistory(int mtid, DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBMenusTypeQueryCaiPinAcountHistory(mtid, dt);
            }
        }

        /// <summary>
        /// Covers all types for one date, unlike the per-type forms above that take mtid.
        /// </summary>
        public static DataSet BLLALLMenusTypeQueryCaipin(DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBALLMenusTypeQueryCaipin(dt);
            }
        }

        /// <summary>
        /// 营业数据===今天
        /// </summary>
        public static DataSet BLLALLMenusTypeQueryCaipinAcount(DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBALLMenusTypeQueryCaipinAcount(dt);
            }
        }

        /// <summary>
        /// 营业数据===历史记录
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLALLMenusTypeQueryCaipinAcountHistory(DateTime dt)
        {
            using (DBMenus menus = new DBMenus())
            {
                return menus.DBALLMenusTypeQueryCaipinAcountHistory(dt);
            }
        }
        /// <summary>
        /// 退菜清除销量==这里应该清除销量，不然报表会工整个系统清空库存
        /// </summary>
        public static void BLLMenusDeleteUpdataMoney(ProductSpu cm)
        {
            using (DBMenus menus = new DBMenus())
            {
                // Takes the whole dish object, so the data layer decides which of its values to
                // change.
                menus.DBMenusDeleteUpdataMoney(cm);
            }
        }

        /// <summary>
        /// Returns the data layer's int for the inserted dish.
        /// </summary>
        public static int BLLMenusInsert(ProductSpu m)
        {
            using (DBMenus menu = new DBMenus())
            {
                return menu.DBMenuInsert(m);
            }
        }


        //无论采购多少都加到库存
        public static int BLLMenusUpdate(ProductSpu m)
        {
            using (DBMenus menu = new DBMenus())
            {
                return menu.DBMenusUpdate(m);
            }

        }

        /// <summary>
        /// Passes the dish id and stId to DBMenusUpdateCK.
        /// </summary>
        public static void BLLMenusUpdateCK(int msId,int stId)
        {
            using (DBMenus menu = new DBMenus())
            {
                menu.DBMenusUpdateCK(msId,stId);
            }
        
        }
        //============查询供应商
        public static DataSet BLLQueryGys(string name)
        {
            using DBMenus menu = new DBMenus();
            // Passes the supplier name to QueryGys and returns its DataSet.
            return menu.QueryGys(name);
        }

        public static void BLLDelGys(int fsid)
        {
            using DBMenus menu = new DBMenus();
            menu.DelGys(fsid);
        }

        public static void InsertNewGys(string fsName,string fsLinkman,string fsLinkphone,string fsAddress,string fsRemark)
        {
            using DBMenus menu = new DBMenus();
            // The supplier fields are passed as separate strings in the order the data layer takes
            // them.
            menu.InsertNewGys(fsName, fsLinkman, fsLinkphone, fsAddress, fsRemark);
        }

        public static List<ProductSpu> BLLMenusQuerySqlWhere(string sqlwhere)
        {
            using (DBMenus menu = new DBMenus())
            {
                // sqlwhere is passed to DBMenusQueryBySqlwhere unchanged, and its form is set
                // there.
                return menu.DBMenusQueryBySqlwhere(sqlwhere);
            }
        }
    }
}
