/*
 * Dish (menus) data access. It covers catalogue lists joined with the type or storehouse name, and
 * stock and sales changes by msAmount. Sales reports are passed to DBOpenBills.Dishes with a
 * grouping column pair and one of its condition constants. The supplier methods at the end go
 * through the same helper, as DBFillShops does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMenus : DBBase
    {
        public DBMenus() { }

        public DBMenus(SqlHelpers sh) : base(sh) { }

        /// <summary>
        /// Every menus column plus the type name; the left join keeps dishes whose mtid matches no
        /// type, with a null mtname.
        /// </summary>
        private const string MenuSql = "select m.*, t.mtname from menus m left join menutype t on t.mtid = m.mtid ";

        /// <summary>
        /// A fixed column set with the storehouse name instead of the type name, used only by the
        /// two DataSet queries below.
        /// </summary>
        private const string MenuAndStore = "select m.msid, m.msname, m.msspell, m.msunit, m.msprice, m.msstock, m.mssales, m.stid, s.stname"
            + " from menus m left join storehousetype s on s.stid = m.stid ";

        /// <summary>
        /// Sales per dish for dt's day, built on the same helper sh. The grouping columns choose
        /// per dish (l.msid, l.msname) or per type (t.mtid, t.mtname) in the report methods below.
        /// </summary>
        public DataSet DBALLMenusTypeQueryCaipin(DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("l.msid, l.msname", DBOpenBills.Day, DBOpenBills.DayArgs(dt));
        }

        public DataSet DBALLMenusTypeQueryCaipinAcount(DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("l.msid, l.msname", DBOpenBills.Acount, DBOpenBills.DayArgs(dt));
        }

        public DataSet DBALLMenusTypeQueryCaipinAcountHistory(DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("l.msid, l.msname", DBOpenBills.History, DBOpenBills.DayArgs(dt));
        }

        public DataSet DBMenuAndStore()
        {
            return sh.ExecuteDataSet(MenuAndStore + "order by m.msid");
        }

        public DataSet DBMenuAndStoreBySpell(string spell)
        {
            return sh.ExecuteDataSet(MenuAndStore + "where m.msspell ilike '%' || $1 || '%' order by m.msid", spell ?? "");
        }

        /// <summary>
        /// returning msid gives back the id the database assigned; mssales is not set here.
        /// </summary>
        public int DBMenuInsert(ProductSpu m)
        {
            return Convert.ToInt32(sh.ExecuteScalar(
                "insert into menus (msname, msspell, mtid, stid, msprice, msunit, msstock, msremark) values ($1, $2, $3, $4, $5, $6, $7, $8) returning msid",
                m.msName, m.msSpell, m.mtId, m.stId, m.msPrice, m.msUnit, m.msStock, m.msRemark));
        }

        public void DBMenusDelete(int msId)
        {
            // its tastes (menusattr) and recipe rows (bom) go with it (on delete cascade)
            sh.ExecuteNonQuery("delete from menus where msid = $1", msId);
        }

        /// <summary>
        /// Undoes DBMenusUpdataStock for the same amount: stock 8, sales 7 and msAmount 2 become
        /// stock 10, sales 5.
        /// </summary>
        public void DBMenusDeleteUpdataMoney(ProductSpu cm)
        {
            sh.ExecuteNonQuery("update menus set msstock = msstock + $1, mssales = mssales - $1 where msid = $2", cm.msAmount, cm.msId);
        }

        public List<ProductSpu> DBMenusIDQueryID(int msId)
        {
            return sh.Query<ProductSpu>(MenuSql + "where m.msid = $1", msId);
        }

        /// <summary>
        /// Changes the stock only; sales stay as they are, and a negative msAmount lowers the
        /// stock.
        /// </summary>
        public void DBMenusJXGStock(ProductSpu m)
        {
            sh.ExecuteNonQuery("update menus set msstock = msstock + $1 where msid = $2", m.msAmount, m.msId);
        }

        /// <summary>
        /// Looks only within type typeid; if several dishes there share the name, the lowest msid
        /// is returned.
        /// </summary>
        public int DBMenusNameQueryID(int typeid, string msName)
        {
            // 0 when there is no such dish
            return Convert.ToInt32(sh.ExecuteScalar("select msid from menus where mtid = $1 and msname = $2 order by msid limit 1", typeid, msName) ?? 0);
        }

        public List<ProductSpu> DBMenusQuery()
        {
            return sh.Query<ProductSpu>(MenuSql + "order by m.msid");
        }

        public List<ProductSpu> DBMenusQueryBySqlwhere(string sqlwhere)
        {
            return sh.Query<ProductSpu>("select * from menus where " + sqlwhere);
        }

        public List<ProductSpu> DBMenusQueryMsSpell(string spell)
        {
            return sh.Query<ProductSpu>(MenuSql + "where m.msspell ilike '%' || $1 || '%' order by m.msid", spell ?? "");
        }

        public List<ProductSpu> DBMenusStoreType(int stid)
        {
            return sh.Query<ProductSpu>(MenuSql + "where m.stid = $1 order by m.msid", stid);
        }

        public DataSet DBMenusTypeQuery(DateTime start, DateTime end)
        {
            return new DBOpenBills(sh).Dishes("t.mtid, t.mtname", DBOpenBills.Range, start, end);
        }

        public DataSet DBMenusTypeQueryACount(DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("t.mtid, t.mtname", DBOpenBills.Acount, DBOpenBills.DayArgs(dt));
        }

        public DataSet DBMenusTypeQueryAcountHisTory(DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("t.mtid, t.mtname", DBOpenBills.History, DBOpenBills.DayArgs(dt));
        }

        /// <summary>
        /// The appended condition uses $3 for mtid, after start and end as the first two arguments.
        /// </summary>
        public DataSet DBMenusTypeQueryCaiPin(int mtid, DateTime start, DateTime end)
        {
            return new DBOpenBills(sh).Dishes("l.msid, l.msname", DBOpenBills.Range + " and m.mtid = $3", start, end, mtid);
        }

        /// <summary>
        /// The day runs from dt's midnight to the next one: dt at 15:30 gives that day's 00:00 and
        /// the following day's 00:00.
        /// </summary>
        public DataSet DBMenusTypeQueryCaiPinAcount(int mtid, DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("l.msid, l.msname", DBOpenBills.Acount + " and m.mtid = $3", dt.Date, dt.Date.AddDays(1), mtid);
        }

        public DataSet DBMenusTypeQueryCaiPinAcountHistory(int mtid, DateTime dt)
        {
            return new DBOpenBills(sh).Dishes("l.msid, l.msname", DBOpenBills.History + " and m.mtid = $3", dt.Date, dt.Date.AddDays(1), mtid);
        }

        public List<ProductSpu> DBMenusTypeQueryID(int mtId)
        {
            return sh.Query<ProductSpu>(MenuSql + "where m.mtid = $1 order by m.msid", mtId);
        }

        /// <summary>
        /// Moves msAmount from stock to sales in one statement: stock 10, sales 5 and msAmount 2
        /// give stock 8, sales 7.
        /// </summary>
        public void DBMenusUpdataStock(ProductSpu m)
        {
            sh.ExecuteNonQuery("update menus set msstock = msstock - $1, mssales = mssales + $1 where msid = $2", m.msAmount, m.msId);
        }

        /// <summary>
        /// Returns the rows changed, 0 when msId is unknown; msAmount 0 leaves the stock as it was.
        /// </summary>
        public int DBMenusUpdate(ProductSpu m)
        {
            // 无论采购多少都加到库存: msAmount (the quantity bought) is added to the stock
            return sh.ExecuteNonQuery(
                "update menus set msname = $1, msspell = $2, mtid = $3, stid = $4, msprice = $5, msunit = $6, msremark = $7, msstock = msstock + $8 where msid = $9",
                m.msName, m.msSpell, m.mtId, m.stId, m.msPrice, m.msUnit, m.msRemark, m.msAmount, m.msId);
        }

        /// <summary>
        /// The arguments go in the other order: stId is $1 and msId is $2.
        /// </summary>
        public void DBMenusUpdateCK(int msId, int stId)
        {
            sh.ExecuteNonQuery("update menus set stid = $1 where msid = $2", stId, msId);
        }

        public DataSet DBTasteQueryID(int msId)
        {
            return sh.ExecuteDataSet("select maid, msid, maname, maprice from menusattr where msid = $1 order by maid", msId);
        }

        /// <summary>
        /// Lines of bills whose obstate is not 0 are not counted, so 0 means no open bill line and
        /// no purchase line refers to the dish.
        /// </summary>
        public int DBTestQueryIdCheck(int msid)
        {
            // what still needs the dish: lines of bills still open and purchase-order lines
            return Convert.ToInt32(sh.ExecuteScalar(
                "select (select count(*) from billconsume b join openbills o on o.obid = b.obid where b.msid = $1 and o.obstate = 0)"
                + " + (select count(*) from stockbilllists where msid = $1)", msid));
        }

        /// <summary>
        /// Goes through DBFillShops on the same helper, so it runs in any transaction sh has begun.
        /// </summary>
        public void DelGys(int fsid)
        {
            new DBFillShops(sh).DBFillShopIdDelete(fsid);
        }

        public void InsertNewGys(string fsName, string fsLinkman, string fsLinkphone, string fsAddress, string fsRemark)
        {
            new DBFillShops(sh).DBFillShopsInsert(new CFillShops { fsName = fsName, fsLinkman = fsLinkman, fsLinkphone = fsLinkphone, fsAddress = fsAddress, fsRemark = fsRemark });
        }

        /// <summary>
        /// Searches the name only, unlike DBFillShopXX, which also searches the link-man; a null
        /// name matches every supplier.
        /// </summary>
        public DataSet QueryGys(string name)
        {
            return sh.ExecuteDataSet("select * from fillshops where fsname like '%' || $1 || '%' order by fsid", name ?? "");
        }
    }
}
