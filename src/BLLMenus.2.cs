/*
 * Provides the business-layer entry points for dishes, stock, sales statistics and suppliers. Each
 * method creates a DBMenus for the single call it forwards and disposes it when that call returns,
 * so no connection or state is shared between methods. Only DBTestQueryIdCheck adds logic, turning
 * a count into a yes or no answer. The statistics methods come in groups (a date range, a single
 * date, and a History form) that differ only in which data-layer query they call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DA;
using Common;

namespace BLL
{
    public static class BLLMenus
    {
        /// <summary>
        /// 显示菜品
        /// </summary>
        /// <returns></returns>
        public static List<CMenus> BLLMenusQuery()
        {
            using (DBMenus db = new DBMenus())
            {
                // The returned list comes straight from DBMenusQuery, and the data object is
                // disposed once it is returned.
                return db.DBMenusQuery();
            }
        }
        /// <summary>
        /// 通过菜品类型ID和菜谱名称查询菜品ID
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="msName"></param>
        /// <returns></returns>
        public static int BLLMenusNameQueryID(int typeid, string msName)
        {
            using (DBMenus db = new DBMenus())
            {
                // Returns the int that DBMenusNameQueryID finds for the type and name pair,
                // unchanged.
                return db.DBMenusNameQueryID(typeid, msName);
            }
        }
        /// <summary>
        /// 通过菜品简拼查询
        /// </summary>
        /// <param name="spell"></param>
        /// <returns></returns>
        public static List<CMenus> BLLMenusQueryMsSpell(string spell)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenusQueryMsSpell(spell);
            }
        }

        /// <summary>
        /// 根据仓库类型ID查询菜谱
        /// </summary>
        /// <param name="stid"></param>
        /// <returns></returns>
        public static List<CMenus> BLLMenusStoreType(int stid)
        {
            using (DBMenus db = new DBMenus())
            {
                // stid is forwarded as the storehouse-type key; all filtering is done by
                // DBMenusStoreType.
                return db.DBMenusStoreType(stid);
            }
        }

        /// <summary>
        /// 通过菜谱类型ID查询菜谱
        /// </summary>
        /// <param name="mtId"></param>
        /// <returns></returns>
        public static List<CMenus> BLLMenusTypeQueryID(int mtId)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenusTypeQueryID(mtId);
            }
        }
        /// <summary>
        /// 通过菜谱ID查询菜谱
        /// </summary>
        /// <param name="msId"></param>
        /// <returns></returns>
        public static List<CMenus> BLLMenusIDQueryID(int msId)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenusIDQueryID(msId);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="msId"></param>
        public static void DBMenusDelete(int msId)
        {
            using (DBMenus db = new DBMenus())
            {
                // This business method shares the name DBMenusDelete with the data-layer method it
                // calls through db.
                db.DBMenusDelete(msId);
            }
        }
        /// <summary>
        /// 通过菜品ID查询做法
        /// </summary>
        /// <param name="msId"></param>
        /// <returns></returns>
        public static DataSet BLLTasteQueryID(int msId)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBTasteQueryID(msId);
            }
        }

        /// <summary>
        /// 检测菜品表中msDelete是否为0
        /// </summary>
        /// <param name="msid"></param>
        /// <returns></returns>
        public static bool DBTestQueryIdCheck(int msid)
        {
            // Returns true only when the data layer reports a count of zero or less; any positive
            // count, for example 3, yields false. The only rule applied here is that count > 0
            // gives false.
            using (DBMenus db = new DBMenus())
            {
                int count = db.DBTestQueryIdCheck(msid);
                if (count > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        //-------------BLL查询菜品与库存-------
        /// <summary>
        /// 显示菜品与库存
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLMenuAndStore()
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenuAndStore();
            }
        }
        /*-----------------BLL按拼音查询菜品------- */
        public static DataSet BLLMenuAndStoreBySpell(string spell)
        {
            using (DBMenus db = new DBMenus())
            {
                // The spell text is passed through unchanged for DBMenuAndStoreBySpell to match
                // against.
                return db.DBMenuAndStoreBySpell(spell);
            }
        }
        //-------------BLL进销存菜品-----------
        /// <summary>
        /// 进销存菜品
        /// </summary>
        /// <param name="cm"></param>
        public static void BLLMenusJXGStock(CMenus cm)
        {
            using (DBMenus db = new DBMenus())
            {
                // This is the standalone form of the stock change that
                // BLLStockBillLists.BLLStockBillListsInsert also runs inside a transaction; here
                // it runs on its own connection.
                db.DBMenusJXGStock(cm);
            }
        }
        //-------------BLL修改菜品库存-----------
        public static void BLLMenusUpdataStock(CMenus cm)
        {
            using (DBMenus dbm = new DBMenus())
            {
                // Unlike BLLMenusJXGStock, this calls DBMenusUpdataStock; both take the whole
                // CMenus object.
                dbm.DBMenusUpdataStock(cm);
            }

        }
        //-------------BLL菜品销售统计-----------
        /// <summary>
        /// 视图显示菜品类型
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLMenusTypeQuery(DateTime start, DateTime end)
        {
            using (DBMenus db = new DBMenus())
            {
                // start and end are passed through unchanged; whether the bounds are included is
                // decided by the query.
                return db.DBMenusTypeQuery(start, end);
            }
        }
        /// <summary>
        /// 显示菜品类型统计结果
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLMenusTypeQueryAcount(DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                // This is the single-date form of the type statistics; the History variant below
                // takes the same date but calls a different query.
                return db.DBMenusTypeQueryACount(dt);
            }
        }
        /// <summary>
        /// 显示菜品类型统计结果
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLMenusTypeQueryAcountHisTory(DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenusTypeQueryAcountHisTory(dt);
            }
        }
        /// <summary>
        /// 通过类型ID查询菜名销售量
        /// </summary>
        /// <param name="mtid"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataSet BLLMenusTypeQueryCaiPin(int mtid,DateTime start, DateTime end)
        {
            using (DBMenus db = new DBMenus())
            {
                // This is the per-type, date-range form; mtid restricts the result to one dish
                // type.
                return db.DBMenusTypeQueryCaiPin(mtid,start,end);
            }
        }
        /// <summary>
        /// 通过类型ID和时间查询按键单盘统计
        /// </summary>
        /// <param name="mtid"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLMenusTypeQueryCaiPinAcount(int mtid, DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                // This is the per-type, single-date form; its History twin below differs only in
                // the query it calls.
                return db.DBMenusTypeQueryCaiPinAcount(mtid, dt);
            }
        }
        /// <summary>
        /// 通过类型ID和时间查询按键单盘统计
        /// </summary>
        /// <param name="mtid"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLMenusTypeQueryCaiPinAcountHistory(int mtid, DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenusTypeQueryCaiPinAcountHistory(mtid, dt);
            }
        }
        /// <summary>
        /// 查询所有菜品
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLALLMenusTypeQueryCaipin(DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                // Covers all types for one date; the Acount and History variants below follow the
                // same single-call pattern.
                return db.DBALLMenusTypeQueryCaipin(dt);
            }
        }
        /// <summary>
        /// 查询所有菜品销售单盘
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLALLMenusTypeQueryCaipinAcount(DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBALLMenusTypeQueryCaipinAcount(dt);
            }
        }
        /// <summary>
        /// 查询所有菜品销售单盘
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataSet BLLALLMenusTypeQueryCaipinAcountHistory(DateTime dt)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBALLMenusTypeQueryCaipinAcountHistory(dt);
            }
        }
        /// <summary>
        /// 菜品删除修改零售金额
        /// </summary>
        /// <param name="cm"></param>
        public static void BLLMenusDeleteUpdataMoney(CMenus cm)
        {
            using (DBMenus db = new DBMenus())
            {
                // The whole CMenus goes to DBMenusDeleteUpdataMoney; which of its fields are used
                // is decided there.
                db.DBMenusDeleteUpdataMoney(cm);
            }
        }
        /// <summary>
        /// 菜品添加
        /// </summary>
        /// <param name="m"></param>
        public static int BLLMenusInsert(CMenus m)
        {
            using (DBMenus db = new DBMenus())
            {
                // Returns the int from DBMenusInsert unchanged, and BLLMenusUpdate does the same
                // with DBMenusUpdate.
                return db.DBMenusInsert(m);
            }
        }
        /// <summary>
        /// 菜品修改
        /// </summary>
        /// <param name="m"></param>
        public static int BLLMenusUpdate(CMenus m)
        {
            using (DBMenus db = new DBMenus())
            {
                return db.DBMenusUpdate(m);
            }
        }
        /// <summary>
        /// 菜品转仓库Id修改
        /// </summary>
        /// <param name="msId"></param>
        /// <param name="stId"></param>
        public static void BLLMenusUpdateCK(int msId, int stId)
        {
            using (DBMenus db = new DBMenus())
            {
                // msId identifies the dish and stId its new storehouse; the two ints must not be
                // swapped, because both are plain ints.
                db.DBMenusUpdateCK(msId, stId);
            }
        }
        //------------------------------------
        //说   明：供应商管理
        //--------------------------------------
        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static DataSet BLLQueryGys(string name)
        {
            using DBMenus dm = new DBMenus();
            // With a using declaration, dm is disposed when the method exits, after QueryGys has
            // returned its DataSet.
            return dm.QueryGys(name);
        }
        /// <summary>
        /// 删除供应商通过ID
        /// </summary>
        /// <param name="fsid"></param>
        /// <returns></returns>
        public static void BLLDelGys(int fsid)
        {
            using DBMenus dm = new DBMenus();
            // The supplier ID goes straight to DelGys, and no result is returned.
            dm.DelGys(fsid);
        }


        /// <summary>
        /// 添加新供应商
        /// </summary>
        /// <param name="fsName"></param>
        /// <param name="fsLinkman"></param>
        /// <param name="fsLinkphone"></param>
        /// <param name="fsAddress"></param>
        /// <param name="fsRemark"></param>
        public static void InsertNewGys(string fsName,
          string fsLinkman, string fsLinkphone,
          string fsAddress,
          string fsRemark)
        {
            using DBMenus dm = new DBMenus();
            // The five strings are passed positionally, so their order must match InsertNewGys in
            // the data layer.
            dm.InsertNewGys(fsName, fsLinkman, fsLinkphone, fsAddress, fsRemark);
        }
        //-------------
        /// <summary>
        /// 通过条件（销售类型，就餐类型）查询数据
        /// </summary>
        /// <param name="sqlwhere"></param>
        /// <returns></returns>
        public static List<CMenus> BLLMenusQuerySqlWhere(string sqlwhere)
        {
            using (DBMenus db = new DBMenus())
            {
                // The condition string is passed on exactly as received; building it is left to
                // the caller.
                return db.DBMenusQueryBySqlwhere(sqlwhere);
            }
        }
    }
}
