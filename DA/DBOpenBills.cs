/*
 * Reads and changes restaurant bills in openbills through the shared sh helper, and builds sales
 * reports from them. Reports are put together from SQL fragments: a time filter (Day, Acount,
 * History or Range) is pasted into one of the private builders Sum, Totals, Avg, PayTypes or
 * Dishes. The builders add the checked-out condition and pass arguments by position, so a filter's
 * $1 and $2 must line up with the arguments given. The public report methods only choose a
 * builder, a filter and its arguments. Deleting a bill, removing items and stocking up change
 * several tables at once, either in one SQL statement with data-modifying WITH parts or inside a
 * transaction opened on sh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    /// <summary>
    /// Bills and sales reports. Reports read checked-out bills (obstate 1). Day forms take $1 = the day,
    /// $2 = the next day; "Acount" = days without a daily account, "History" = days with one.
    /// </summary>
    public class DBOpenBills : DBBase
    {
        public DBOpenBills() { }

        public DBOpenBills(SqlHelpers sh) : base(sh) { }

        /// <summary>
        /// Builds a SQL condition, not a value: true when t_account_date holds a row for the date
        /// part of col. col is pasted into the text, so it must be a column expression such as
        /// o.obtime or f.ftime.
        /// </summary>
        internal static string Closed(string col) => "exists (select 1 from t_account_date a where a.accdate = " + col + "::date)";
        /// <summary>
        /// Half-open: with $1 = day D at 00:00 and $2 = D+1 at 00:00, a bill at exactly D+1 00:00
        /// belongs to the next day only.
        /// </summary>
        internal const string Day = "o.obtime >= $1 and o.obtime < $2";
        /// <summary>
        /// Both reuse Day, so they need the same two day arguments. Closed is tested on each bill's
        /// own time, which lies within that one day.
        /// </summary>
        internal static readonly string Acount = Day + " and not " + Closed("o.obtime");
        internal static readonly string History = Day + " and " + Closed("o.obtime");
        /// <summary>
        /// Unlike Day, between includes both ends, so a bill at exactly the end time is counted.
        /// </summary>
        internal const string Range = "o.obtime between $1 and $2";
        /// <summary>
        /// Ends with "and", so another condition must follow it.
        /// </summary>
        private const string Paid = "o.obstate = 1 and ";
        /// <summary>
        /// Ends with "where". The left join keeps bills without a room, with rname null.
        /// </summary>
        private const string BillSql = "select o.*, r.rname from openbills o left join rooms r on r.rid = o.rid where ";
        private const string Order = " order by o.obtime, o.obid";
        /// <summary>
        /// Used by Sum when no type is given. Even then, obtype = any($3) leaves out any bill whose
        /// type is not one of these four.
        /// </summary>
        private static readonly string[] All = { "堂食", "吧台", "外带", "外卖" };

        /// <summary>The day filter's arguments: the day and the next day.</summary>
        internal static object[] DayArgs(DateTime dt) => new object[] { dt.Date, dt.Date.AddDays(1) };

        /// <summary>Sum of expr over the checked-out bills of dt's day (filter form) of the given types (none = all).</summary>
        private decimal Sum(string expr, string filter, DateTime dt, params string[] types)
        {
            // $1 and $2 are always the day and the next day, so filter must be a day form; $3 is
            // the type array. With expr "1" the sum becomes a bill count. coalesce turns a day
            // without matching bills into 0 instead of null.
            return Convert.ToDecimal(sh.ExecuteScalar("select coalesce(sum(" + expr + "), 0) from openbills o where o.obstate = 1 and o.obtype = any($3) and " + filter,
                dt.Date, dt.Date.AddDays(1), types.Length == 0 ? All : types));
        }

        /// <summary>Totals of the checked-out bills matching filter, optionally grouped by a key column.</summary>
        private DataSet Totals(string key, string filter, params object[] args)
        {
            // With a key, the key is the first select column and "group by 1 order by 1" groups
            // and sorts on it, one row per key value. Without a key there is one row, with count 0
            // and coalesced zeros when nothing matches. args must fill the filter's placeholders.
            return sh.ExecuteDataSet("select " + (key == null ? "" : key + ", ") + "count(*) as bills, coalesce(sum(o.obpeople), 0) as people, "
                + "coalesce(sum(o.obmoney), 0) as obmoney, coalesce(sum(o.obpaymoney), 0) as obpaymoney, coalesce(sum(o.obrealpay), 0) as obrealpay, "
                + "coalesce(sum(o.obbankpay), 0) as obbankpay, coalesce(sum(o.obcardpay), 0) as obcardpay, coalesce(sum(o.obpointpay), 0) as obpointpay, "
                + "coalesce(sum(o.obcanjuan), 0) as obcanjuan, coalesce(sum(o.obtuangou), 0) as obtuangou from openbills o where " + Paid + filter
                + (key == null ? "" : " group by 1 order by 1"), args);
        }

        /// <summary>
        /// avgbill is the mean due money per bill, rounded to 2 places. avgpeople divides money by
        /// people; nullif turns zero people into null, so the result becomes null and then 0
        /// instead of a division error. Example: 3 bills, 7 people and 350 due give avgbill 116.67
        /// and avgpeople 50.00.
        /// </summary>
        private DataSet Avg(string filter, DateTime dt)
        {
            return sh.ExecuteDataSet("select count(*) as bills, coalesce(sum(o.obpeople), 0) as people, coalesce(sum(o.obpaymoney), 0) as money, "
                + "round(coalesce(avg(o.obpaymoney), 0), 2) as avgbill, round(coalesce(sum(o.obpaymoney) / nullif(sum(o.obpeople), 0), 0), 2) as avgpeople "
                + "from openbills o where " + Paid + filter, DayArgs(dt));
        }

        /// <summary>Paid money per pay type (oppaytype) of the checked-out bills matching filter; all = every pay type, unused ones with 0.</summary>
        private DataSet PayTypes(bool all, string filter, params object[] args)
        {
            // The parenthesised inner join first pairs each pay line with its bill and applies the
            // checked-out filter, so lines of other bills drop out before the join to paytype.
            // With all, the left join keeps every paytype row, and count(distinct o.obid) over
            // nulls gives 0. A bill paid in two ways counts once under each type.
            return sh.ExecuteDataSet("select p.ptid, p.ptname, count(distinct o.obid) as bills, coalesce(sum(t.opmoney), 0) as money from paytype p "
                + (all ? "left " : "") + "join (oppaytype t join openbills o on o.obid = t.obid and " + Paid + filter + ") on t.ptid = p.ptid "
                + "group by p.ptid, p.ptname order by p.ptid", args);
        }

        /// <summary>Every bill line: table lines (billconsume) and counter-sale lines (front, qtid = the bill's obid).</summary>
        internal const string Lines = "(select obid, msid, msname, msamount, msmoney from billconsume union all select qtid, msid, msname, msamount, msmoney from front)";

        /// <summary>Dish quantity and money of the checked-out bills matching filter (bill lines and front-desk lines), grouped by key.</summary>
        internal DataSet Dishes(string key, string filter, params object[] args)
        {
            // key is pasted into select, group by and order by, so it must be a column list valid
            // in all three; it may use l, m (menus) or t (menutype). The left joins keep lines
            // whose dish or type row is missing, with null m and t columns. A front line reaches
            // its bill through qtid, renamed obid in Lines.
            return sh.ExecuteDataSet("select " + key + ", sum(l.msamount) as amount, sum(l.msmoney) as money from "
                + Lines + " l "
                + "join openbills o on o.obid = l.obid left join menus m on m.msid = l.msid left join menutype t on t.mtid = m.mtid where "
                + Paid + filter + " group by " + key + " order by " + key, args);
        }

        /// <summary>
        /// closed is a SQL condition placed after the id test. The inner join to billconsume means
        /// a bill without lines returns no rows; each row repeats the bill's columns beside one
        /// line.
        /// </summary>
        private DataSet BillLines(string closed, string zdId)
        {
            return sh.ExecuteDataSet("select o.obid, r.rname, o.obtype, o.obpeople, o.obtime, o.obstate, o.obmoney, o.obpaymoney, b.bcid, b.msid, b.msname, "
                + "b.msprice, b.msamount, b.msmoney, b.mstime, b.bcremark from openbills o left join rooms r on r.rid = o.rid "
                + "join billconsume b on b.obid = o.obid where o.obid = $1 and " + closed + " order by b.mstime, b.bcid", zdId);
        }

        /// <summary>
        /// closed is tested on each line's own ftime, not on a bill's time. "true" lists lines of
        /// any day.
        /// </summary>
        private DataSet FrontLines(string closed, string tsId)
        {
            return sh.ExecuteDataSet("select f.fid, f.qtid, f.msid, f.msname, f.msprice, f.msamount, f.msmoney, f.ftime from front f "
                + "where f.qtid = $1 and " + closed + " order by f.ftime, f.fid", tsId);
        }

        /// <summary>
        /// where is pasted after the join, so it must be empty or start with a space; empty lists
        /// the bills of all members. The inner join drops bills whose mid matches no member. Newest
        /// bills come first.
        /// </summary>
        private DataSet MemberBills(string where, params object[] args)
        {
            return sh.ExecuteDataSet("select o.obid, o.obtype, o.obtime, o.obstate, o.obmoney, o.obpaymoney, o.obcardpay, m.mid, m.mcardnum, m.mname, m.mspell "
                + "from openbills o join members m on m.mid = o.mid" + where + " order by o.obtime desc, o.obid", args);
        }

        /// <summary>
        /// Day covers every checked-out bill of the day, Acount only while the day has no daily
        /// account, and History only once it has one. Each People variant runs the same query as
        /// its counterpart without People.
        /// </summary>
        public DataSet DBBillAvgMsMoney(DateTime dt) => Avg(Day, dt);
        public DataSet DBBillAvgMsMoneyAcount(DateTime dt) => Avg(Acount, dt);
        public DataSet DBBillAvgMsMoneyAcountHistory(DateTime dt) => Avg(History, dt);
        public DataSet DBBillAvgMsMoneyAcountHistoryPeople(DateTime dt) => Avg(History, dt);
        public DataSet DBBillAvgMsMoneyAcountPeople(DateTime dt) => Avg(Acount, dt);

        /// <summary>
        /// Each gives one row of totals, except two: ByHour gives a row per hour that has bills,
        /// and SalesSummary a row per bill type. The range forms take their two times as given.
        /// </summary>
        public DataSet DBFrontSumMoney(DateTime dt) => Totals(null, Day, DayArgs(dt));
        public DataSet DBFrontSumMoneyByHour(DateTime startTime, DateTime endTime) => Totals("extract(hour from o.obtime)::int as hour", Range, startTime, endTime);
        public DataSet DBFrontSumMoneyHistory(DateTime dt) => Totals(null, History, DayArgs(dt));
        public DataSet DBFrontSumMoneyHistoryPeople(DateTime dt) => Totals(null, History, DayArgs(dt));
        public DataSet DBFrontSumMoneyPeople(DateTime dt) => Totals(null, Day, DayArgs(dt));
        public DataSet DBPeriodSum(DateTime starTime, DateTime endTime) => Totals(null, Range, starTime, endTime);
        public DataSet SalesSummary(DateTime starTime, DateTime endTime) => Totals("o.obtype", Range, starTime, endTime);

        /// <summary>
        /// The true forms list every pay type, unused ones with 0; the false forms list only pay
        /// types with money under the filter.
        /// </summary>
        public DataSet DBOpPayType(DateTime start, DateTime end) => PayTypes(true, Range, start, end);
        public DataSet DBOpenBillPayType(DateTime start, DateTime end) => PayTypes(false, Range, start, end);
        public DataSet DBOpenBillPayTypeAcount(DateTime dt) => PayTypes(false, Acount, DayArgs(dt));
        public DataSet DBOpenBillPayTypeAcountHistory(DateTime dt) => PayTypes(false, History, DayArgs(dt));
        public DataSet DBOpenBillPayType1(DateTime start, DateTime end) => PayTypes(true, Range, start, end);
        public DataSet DBOpenBillPayType1Acount(DateTime dt) => PayTypes(true, Acount, DayArgs(dt));
        public DataSet DBOpenBillPayType1AcountHistory(DateTime dt) => PayTypes(true, History, DayArgs(dt));

        // 吧台 (bar), 外带 (take-away), 外卖 (delivery): Type = money due of those bills, Count = number of them
        public decimal DBOpenBilTypeBaTai(DateTime dt) => Sum("o.obpaymoney", Day, dt, "吧台");
        /// <summary>
        /// The Count variants sum 1 per bill, so their decimal result is a whole number of bills.
        /// </summary>
        public decimal DBOpenBilTypeBaTaiAcount(DateTime dt) => Sum("o.obpaymoney", Acount, dt, "吧台");
        public decimal DBOpenBilTypeBaTaiAcountHistory(DateTime dt) => Sum("o.obpaymoney", History, dt, "吧台");
        public decimal DBOpenBilCountBaTai(DateTime dt) => Sum("1", Day, dt, "吧台");
        public decimal DBOpenBilCountBaTaiAcount(DateTime dt) => Sum("1", Acount, dt, "吧台");
        public decimal DBOpenBilCountBaTaiAcountHistory(DateTime dt) => Sum("1", History, dt, "吧台");
        public decimal DBOpenBilTypeWaiDaiAcount(DateTime dt) => Sum("o.obpaymoney", Acount, dt, "外带");
        public decimal DBOpenBilTypeWaidaiAcountHistory(DateTime dt) => Sum("o.obpaymoney", History, dt, "外带");
        public decimal DBOpenBilCountWaidaiAcount(DateTime dt) => Sum("1", Acount, dt, "外带");
        public decimal DBOpenBilCountWaidaiAcountHistory(DateTime dt) => Sum("1", History, dt, "外带");
        public decimal DBOpenBilTypeWaiMai(DateTime dt) => Sum("o.obpaymoney", Day, dt, "外卖");
        public decimal DBOpenBilTypeWaiMaiAcount(DateTime dt) => Sum("o.obpaymoney", Acount, dt, "外卖");
        public decimal DBOpenBilTypeWaiMaiAcountHistory(DateTime dt) => Sum("o.obpaymoney", History, dt, "外卖");
        public decimal DBOpenBillCountWaiMaiAcount(DateTime dt) => Sum("1", Acount, dt, "外卖");
        public decimal DBOpenBilCountWaiMaiAcountHistory(DateTime dt) => Sum("1", History, dt, "外卖");

        /// <summary>
        /// Without types, Sum covers the four types in All. A day without matching bills gives 0.
        /// </summary>
        public decimal GetAllBankPay(DateTime dt) => Sum("o.obbankpay", Day, dt);
        public decimal GetAllBankPayAcount(DateTime dt) => Sum("o.obbankpay", Acount, dt);
        public decimal GetAllBankPayAcountHistory(DateTime dt) => Sum("o.obbankpay", History, dt);
        public decimal GetAllCardPay(DateTime dt) => Sum("o.obcardpay", Day, dt);
        public decimal GetAllCardPayAcount(DateTime dt) => Sum("o.obcardpay", Acount, dt);
        public decimal GetAllCardPayAcountHistory(DateTime dt) => Sum("o.obcardpay", History, dt);
        public decimal GetPointPayAccount(DateTime dt) => Sum("o.obpointpay", Acount, dt);
        public decimal GetAllPointPayAcountHistory(DateTime dt) => Sum("o.obpointpay", History, dt);
        public decimal GetAllRealPay(DateTime dt) => Sum("o.obrealpay", Day, dt);
        public decimal GetAllRealPayAcount(DateTime dt) => Sum("o.obrealpay", Acount, dt);
        public decimal GetAllRealPayAcountHistory(DateTime dt) => Sum("o.obrealpay", History, dt);
        public decimal GetAllcanjuan(DateTime dt) => Sum("o.obcanjuan", Day, dt);
        public decimal GetAllcanjuanHistory(DateTime dt) => Sum("o.obcanjuan", History, dt);
        public decimal GetAlltuangou(DateTime dt) => Sum("o.obtuangou", Day, dt);
        public decimal GetAlltuangouHistory(DateTime dt) => Sum("o.obtuangou", History, dt);
        /// <summary>
        /// The int casts are exact because expr "1" gives whole counts. The take-out forms count
        /// take-away and delivery bills together through one any($3) test.
        /// </summary>
        public int GetAllTakeOut(DateTime dt) => (int)Sum("1", Day, dt, "外带", "外卖");
        public int GetAllTakeOutHistory(DateTime dt) => (int)Sum("1", History, dt, "外带", "外卖");
        public int GetOrderQuantityNow(DateTime dt) => (int)Sum("1", Acount, dt);
        public int GetOrderQuantityHistory(DateTime dt) => (int)Sum("1", History, dt);

        /// <summary>
        /// Open bills are those with obstate 0, of any time, oldest first. The lists below need
        /// obstate 1.
        /// </summary>
        public List<COpenBills> DBOpenBillsQuery() => sh.Query<COpenBills>(BillSql + "o.obstate = 0" + Order);
        public List<COpenBills> DBOpenBillsDate(DateTime start, DateTime end) => sh.Query<COpenBills>(BillSql + Paid + Range + Order, start, end);
        public DataSet DBOpenBillsDateSet(DateTime start, DateTime end) => sh.ExecuteDataSet(BillSql + Paid + Range + Order, start, end);
        public DataTable DBOpenBillsDateTable(DateTime start, DateTime end) => sh.ExecuteTable(BillSql + Paid + Range + Order, start, end);
        /// <summary>
        /// DayArgs supplies $1 and $2 for the day forms.
        /// </summary>
        public List<COpenBills> DBOpenBillDateAcount(DateTime dt) => sh.Query<COpenBills>(BillSql + Paid + Acount + Order, DayArgs(dt));
        public List<COpenBills> DBOpenBillDateAcountHistory(DateTime dt) => sh.Query<COpenBills>(BillSql + Paid + History + Order, DayArgs(dt));
        public DataSet SingleStep(DateTime startTime, DateTime endTime) => sh.ExecuteDataSet(BillSql + Paid + Range + Order, startTime, endTime);

        // 堂食: dine-in bills
        public DataSet DBOpenBillQueryEat(DateTime start, DateTime end) => sh.ExecuteDataSet(BillSql + Paid + "o.obtype = $3 and " + Range + Order, start, end, "堂食");
        /// <summary>
        /// The type is the third argument, $3, after the two day bounds, which match DayArgs.
        /// </summary>
        public DataSet DBOpenBillQueryEatAcount(DateTime dt) => sh.ExecuteDataSet(BillSql + Paid + "o.obtype = $3 and " + Acount + Order, dt.Date, dt.Date.AddDays(1), "堂食");
        public DataSet DBOpenBillQueryEatAcountHistory(DateTime dt) => sh.ExecuteDataSet(BillSql + Paid + "o.obtype = $3 and " + History + Order, dt.Date, dt.Date.AddDays(1), "堂食");

        /// <summary>
        /// GetById has no state test, so it finds open, checked-out or cancelled bills. An unknown
        /// id gives an empty table.
        /// </summary>
        public DataSet GetById(string obId) => sh.ExecuteDataSet(BillSql + "o.obid = $1", obId);
        /// <summary>
        /// Also drops a bill whose day already has a daily account.
        /// </summary>
        public DataSet GetByIdAcount(string obId) => sh.ExecuteDataSet(BillSql + "o.obid = $1 and not " + Closed("o.obtime"), obId);

        public DataSet DBOpenBillsMemberBills() => MemberBills("");
        public DataSet DBOpenBillsMemberIDBills(string mId) => MemberBills(" where m.mid = $1", mId);
        public DataSet DBOpenBillsMemberCardNumBills(string mCardNum) => MemberBills(" where m.mcardnum = $1", mCardNum);
        /// <summary>
        /// like is case-sensitive and ilike is not; both match the value anywhere in the field.
        /// </summary>
        public DataSet DBOpenBillsMemberNameBills(string mName) => MemberBills(" where m.mname like '%' || $1 || '%'", mName);
        public DataSet DBOpenBillsMemberSpell(string mSpell) => MemberBills(" where m.mspell ilike '%' || $1 || '%'", mSpell);

        // a bill with its lines: current (day not yet closed by a daily account) / history (closed)
        public DataSet DBOpenBillsRoomsBillList(string zdId) => BillLines("not " + Closed("o.obtime"), zdId);
        /// <summary>
        /// The room forms test the closed condition on the bill's time, the front forms on each
        /// line's time.
        /// </summary>
        public DataSet DBOpenBillsRoomsBillListbb(string zdId) => BillLines(Closed("o.obtime"), zdId);
        public DataSet DBOpenBillsFrontBillList(string tsId) => FrontLines("true", tsId);
        public DataSet DBOpenBillsFrontBillListAcount(string tsId) => FrontLines("not " + Closed("f.ftime"), tsId);
        public DataSet DBOpenBillsFrontBillListbb(string zdId) => FrontLines(Closed("f.ftime"), zdId);

        /// <summary>
        /// One row per dish id and name pair, so one dish id under two names gives two rows.
        /// </summary>
        public DataSet DishesDetail(DateTime starTime, DateTime endTime) => Dishes("l.msid, l.msname", Range, starTime, endTime);

        // Deleting or cancelling a bill frees its room; the lines of a still open bill go back to stock.
        private const string Release = "with s as (update menus m set msstock = m.msstock + x.q, mssales = m.mssales - x.q from (select b.msid, sum(b.msamount) as q "
            + "from billconsume b join openbills o on o.obid = b.obid and o.obstate = 0 where b.obid = $1 group by b.msid) x where m.msid = x.msid), "
            + "r as (update rooms set rstate = 0, robid = null, rtime = null where robid = $1) ";

        /// <summary>
        /// Release is a WITH list. Its part s adds back the summed quantity of each dish on the
        /// bill, but only while the bill is open (obstate 0); its part r frees the room holding the
        /// bill. In PostgreSQL, data-modifying WITH parts run even when nothing refers to them, and
        /// every part sees the rows as they were before the statement. So deleting the lines in l
        /// does not hide them from s. l and p continue Release's list, and the main statement
        /// deletes the bill. True when a count above zero comes back.
        /// </summary>
        public bool DBOpenBillsDelete(string obId)
        {
            return sh.ExecuteNonQuery(Release + ", l as (delete from billconsume where obid = $1), p as (delete from oppaytype where obid = $1) "
                + "delete from openbills where obid = $1", obId) > 0;
        }

        /// <summary>西餐账单删除: marks the bill (obflag 1) and cancels it (obstate 9), keeping its rows.</summary>
        public bool DBOpenBillsFlagDelete(string obId)
        {
            // Release's parts see the bill's state from before this update, so an open bill's
            // lines still go back to stock. obstate <> 9 keeps a second call from changing the
            // bill again, and s then finds no open bill, so stock is not restored twice; the room
            // release still runs.
            return sh.ExecuteNonQuery(Release + "update openbills set obflag = 1, obstate = 9 where obid = $1 and obstate <> 9", obId) > 0;
        }

        public bool DBOpenBillsInsert(COpenBills op)
        {
            // Every new bill starts open (obstate 0). A null type becomes 堂食, and an unset time
            // becomes the current local time.
            return sh.ExecuteNonQuery(
                "insert into openbills (obid, rid, obtype, obpeople, obtime, obstate, mid, uname, obremark) values ($1, $2, $3, $4, $5, 0, $6, $7, $8)",
                op.obId, op.rId, op.obType ?? "堂食", op.obPeople, op.obTime == default(DateTime) ? DateTime.Now : op.obTime, op.mId, op.uName, op.obRemark) > 0;
        }

        /// <summary>修改库存: a purchase order's (stock.sid) quantities go into the dishes' stock.</summary>
        public void DBProductStockUp(string sId)
        {
            // Quantities are summed per dish first. Each call adds again, so calling it twice for
            // one order adds the quantities twice. Dishes without lines in the order stay as they
            // are.
            sh.ExecuteNonQuery("update menus m set msstock = m.msstock + x.q from (select msid, sum(sblqty) as q from stockbilllists where sid = $1 group by msid) x "
                + "where m.msid = x.msid", sId);
        }

        /// <summary>Takes num of dish mId off the bill (latest lines first), records it, puts the stock back; returns the money taken off (0 if the bill has fewer).</summary>
        public decimal DeleteBillItem(string obId, int mId, int num, string user)
        {
            // Latest lines come first, so removal takes the most recently added items.
            DataTable lines = sh.ExecuteTable("select bcid, msname, msprice, msamount from billconsume where obid = $1 and msid = $2 order by mstime desc, bcid desc", obId, mId);
            int have = 0;
            // have is the bill's total of this dish across all its lines.
            foreach (DataRow r in lines.Rows) have += (int)r["msamount"];
            // Checked before the transaction opens: a num of zero or less, a num above have, and a
            // dish not on the bill (have 0) all return 0 with nothing changed.
            if (num <= 0 || num > have) return 0;
            decimal money = 0;
            int left = num;
            // From here every write runs on sh and is committed at the end. DBMenus is given the
            // same sh.
            sh.BeginTransaction();
            foreach (DataRow r in lines.Rows)
            {
                // Example: lines of 2 (newest) and 3 at price 10 with num 4. The first gives 2 and
                // drops to 0, money 20, left 2. The second gives 2 and keeps 1, money 40, left 0.
                // The next row breaks the loop.
                int take = Math.Min(left, (int)r["msamount"]);
                if (take == 0) break;
                // msmoney is recomputed from the price and the new amount rather than reduced.
                sh.ExecuteNonQuery("update billconsume set msamount = msamount - $2, msmoney = msprice * (msamount - $2) where bcid = $1", r["bcid"], take);
                // Each line's own price is used, so lines of one dish at different prices come off
                // at their own prices.
                money += take * (decimal)r["msprice"];
                left -= take;
            }
            // Removes every emptied line of the bill, whatever the dish.
            sh.ExecuteNonQuery("delete from billconsume where obid = $1 and msamount = 0", obId);
            // The name comes from the latest line; num and money are the totals removed.
            sh.ExecuteNonQuery("insert into deletebillitem (obid, msid, msname, msamount, msmoney, uname) values ($1, $2, $3, $4, $5, $6)",
                obId, mId, lines.Rows[0]["msname"], num, money, user);
            new DBMenus(sh).DBMenusDeleteUpdataMoney(new ProductSpu { msId = mId, msAmount = num });
            // obmoney drops by the same money; the bill's other totals stay as they are.
            sh.ExecuteNonQuery("update openbills set obmoney = obmoney - $2 where obid = $1", obId, money);
            sh.CommitTransaction();
            return money;
        }
    }
}
