/*
 * Static façade over bill reporting and bill edits. Nearly every method creates its own
 * DBOpenBills, forwards its arguments, returns the value unchanged and disposes the object when
 * the using block ends, so two calls never share a data-access object or a transaction.
 * BLLOpenBillsInsertRoomsUpdate differs by sharing one SqlHelpers between DBOpenBills and DBRooms
 * and wrapping both writes in a transaction. BllDeporyQueryDataSet differs by going through
 * DBDepot instead. Methods taking one DateTime pass it straight through, and range methods pass
 * start and end in that order.
 */
namespace BLL
{
    using Common;
    using DA;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

     
    /// <summary>
    /// Being static, the class holds no fields; every call starts from a fresh data-access object.
    /// </summary>
    public static class BLLOpenBills
    {
         
        /// <summary>
        /// Returns the list from DBOpenBillsQuery; this layer does no filtering or sorting.
        /// </summary>
        public static List<COpenBills> BLLOpenBillsQuery()
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsQuery();
            }
        }

        /// <summary>
        /// Count methods such as this return int, while the payment totals below return decimal.
        /// Each passes dt untouched, so any date truncation or range logic lives in DBOpenBills.
        /// </summary>
        public static int BLLTakeOut(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllTakeOut(dt);
            }
        }

        /// <summary>
        /// The History variants call separate data-layer methods with the same dt, so a value and
        /// its History counterpart come from two independent queries.
        /// </summary>
        public static int BLLTakeOutHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllTakeOutHistory(dt);
            }
        }

        /// <summary>
        /// start and end are forwarded in that order without being compared or adjusted.
        /// </summary>
        public static List<COpenBills> BLLOpenBillsDate(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsDate(start, end);
            }
        }

        /// <summary>
        /// One-date counterpart of BLLOpenBillsDate, returning the list built by
        /// DBOpenBillDateAcount.
        /// </summary>
        public static List<COpenBills> BLLOpenBillDateAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillDateAcount(dt);
            }
        }

        public static List<COpenBills> BLLOpenBillDateAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillDateAcountHistory(dt);
            }
        }
         
        /// <summary>
        /// Each payment total from here on makes its own round trip. A screen showing several
        /// totals calls several of these in sequence, each with a new DBOpenBills.
        /// </summary>
        public static decimal BLLBankPay(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllBankPay(dt);
            }
        }

        /// <summary>
        /// BankPay, BankPayAcount and BankPayAcountHistory reach three different data-layer
        /// methods, so the totals for one dt come from three separate queries.
        /// </summary>
        public static decimal BLLBankPayAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllBankPayAcount(dt);
            }
        }

        public static decimal BLLGetAllcanjuan(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllcanjuan(dt);
            }
        }

        public static decimal BLLGetAllcanjuanHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllcanjuanHistory(dt);
            }
        }

        /// <summary>
        /// Calls GetAlltuangou; the lower-case tuangou and canjuan are the exact target spellings
        /// to search for.
        /// </summary>
        public static decimal BLLGetAlltuangou(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAlltuangou(dt);
            }
        }

        public static decimal BLLGetAlltuangouHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAlltuangouHistory(dt);
            }
        }

        public static decimal BLLBankPayAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllBankPayAcountHistory(dt);
            }
        }
         
        public static decimal BLLCardPayAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllCardPayAcount(dt);
            }
        }
         
        /// <summary>
        /// Forwards to GetPointPayAccount, which is spelled differently from the neighbouring
        /// Acount methods.
        /// </summary>
        public static decimal BLLGetPointPay(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetPointPayAccount(dt);
            }
        }

        public static decimal BLLCardPayAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllCardPayAcountHistory(dt);
            }
        }

        /// <summary>
        /// Maps to GetAllPointPayAcountHistory; the wrapper name omits PayAcount.
        /// </summary>
        public static decimal BLLGetAllPointHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllPointPayAcountHistory(dt);
            }
        }
         
        /// <summary>
        /// Card payments follow the same three-way split across GetAllCardPay, GetAllCardPayAcount
        /// and GetAllCardPayAcountHistory.
        /// </summary>
        public static decimal BLLCardPay(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllCardPay(dt);
            }
        }
         
        /// <summary>
        /// Returns the decimal from GetAllRealPay; RealPayAcount and RealPayAcountHistory below use
        /// two other data-layer methods for the same dt.
        /// </summary>
        public static decimal BLLRealPay(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllRealPay(dt);
            }
        }
         
        public static decimal BLLRealPayAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllRealPayAcount(dt);
            }
        }

        public static decimal BLLRealPayAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetAllRealPayAcountHistory(dt);
            }
        }
         
        /// <summary>
        /// Takes the same start and end as BLLOpenBillsDate but returns a DataTable, and
        /// DBOpenBillsDateSet below returns a DataSet, so one range has three result shapes.
        /// </summary>
        public static DataTable BLLOpenBillsDateTable(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsDateTable(start, end);
            }
        }
         
        /// <summary>
        /// Named like a data-layer method but lives in this business class; it forwards to the
        /// DBOpenBills method of the same name.
        /// </summary>
        public static DataSet DBOpenBillsDateSet(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsDateSet(start, end);
            }
        }
         
        /// <summary>
        /// Returns the bool from DBOpenBillsInsert on a standalone DBOpenBills, outside any
        /// transaction with a room update.
        /// </summary>
        public static bool BLLOpenBillsInsert(COpenBills op)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsInsert(op);
            }
        }
         
        /// <summary>
        /// Inserts the bill and updates the room as one unit. shl is shared by dbp and dbr, the
        /// transaction starts before the insert, and commit comes last. Any exception, including
        /// the one raised for a false insert, skips the commit and is rethrown unchanged. The using
        /// declarations dispose dbr, dbp and shl in that order.
        /// </summary>
        public static void BLLOpenBillsInsertRoomsUpdate(COpenBills op, CRooms r)
        {
            using SqlHelpers shl = new SqlHelpers();
            using DBOpenBills dbp = new DBOpenBills(shl);
            using DBRooms dbr = new DBRooms(shl);
            try
            {
                shl.BeginTransaction();
                // A false return is turned into an InvalidOperationException carrying op.obId, so
                // the room update is never attempted for a bill that was not inserted.
                if (!dbp.DBOpenBillsInsert(op)) throw new InvalidOperationException("bill " + op.obId + " not inserted");
                dbr.DBRoomsUpdateSY(r);
                // Reached only when the insert returned true and the room update returned without throwing.
                shl.CommitTransaction();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// BaTai totals and counts both return decimal, and DBOpenBilCountBaTai likewise passes
        /// back whatever decimal the data layer computes.
        /// </summary>
        public static decimal BLLOpenBilTypeBaTai(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeBaTai(dt);
            }
        }

        public static decimal BLLOpenBilCountBaTai(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilCountBaTai(dt);
            }
        }

        public static decimal BLLOpenBilTypeBaTaiAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeBaTaiAcount(dt);
            }
        }

        /// <summary>
        /// Calls DBOpenBilTypeWaiDaiAcount, whose casing differs from the History target
        /// DBOpenBilTypeWaidaiAcountHistory.
        /// </summary>
        public static decimal BLLOpenBilTypeWaidaiAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeWaiDaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilTypeBaTaiAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeBaTaiAcountHistory(dt);
            }
        }

        public static decimal BLLOpenBilTypeWaiDaiAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeWaidaiAcountHistory(dt);
            }
        }

        /// <summary>
        /// Wrapper and target names differ: this calls DBOpenBilCountBaTaiAcount, and
        /// BLLOpenBilWaidaiCountAcount below calls DBOpenBilCountWaidaiAcount.
        /// </summary>
        public static decimal BLLOpenBilCountAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilCountBaTaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilWaidaiCountAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilCountWaidaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilCountAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilCountBaTaiAcountHistory(dt);
            }
        }

        public static decimal BLLOpenBilWAIDAICountAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilCountWaidaiAcountHistory(dt);
            }
        }

        /// <summary>
        /// Both this method and BLLOpenBilTypeWAIAcount call DBOpenBilTypeWaiMaiAcount, so for the
        /// same dt they return the same query's result.
        /// </summary>
        public static decimal BLLOpenBilTypeWaiMaiAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeWaiMaiAcount(dt);
            }
        }
         
        /// <summary>
        /// Forwards to DBOpenBillCountWaiMaiAcount, which is spelled with Bill, unlike the
        /// DBOpenBil count methods around it.
        /// </summary>
        public static decimal BLLOpenBilCountWaiMaiAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillCountWaiMaiAcount(dt);
            }
        }
         
        /// <summary>
        /// Calls DBOpenBilTypeWaiMai, the only WaiMai total here without the Acount suffix.
        /// </summary>
        public static decimal BLLOpenBilTypeWAI(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeWaiMai(dt);
            }
        }
         
        public static decimal BLLOpenBilTypeWAIAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeWaiMaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilTypeWaiMaiAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilTypeWaiMaiAcountHistory(dt);
            }
        }

        /// <summary>
        /// Calls DBOpenBilCountWaiMaiAcountHistory, the History partner of the call made by
        /// BLLOpenBilCountWaiMaiAcount.
        /// </summary>
        public static decimal BLLOpenBillCountWAIHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBilCountWaiMaiAcountHistory(dt);
            }
        }
         
        /// <summary>
        /// Range form; BLLOpenBillQueryEatAcount and its History variant take a single dt instead.
        /// </summary>
        public static DataSet BllOpenBillQueryEat(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillQueryEat(start, end);
            }
        }
         
        public static DataSet BLLOpenBillQueryEatAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillQueryEatAcount(dt);
            }
        }

        public static DataSet BLLOpenBillQueryEatAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillQueryEatAcountHistory(dt);
            }
        }
         
        /// <summary>
        /// BllOpenBillPayType and BLLOpPayType take the same range but call two different
        /// data-layer queries, DBOpenBillPayType and DBOpPayType.
        /// </summary>
        public static DataSet BllOpenBillPayType(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillPayType(start, end);
            }
        }

        public static DataSet BLLOpPayType(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpPayType(start, end);
            }
        }

        public static DataSet BLLOpenBillPayTypeAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillPayTypeAcount(dt);
            }
        }
         
        public static DataSet BllOpenBillPayTypeAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillPayTypeAcountHistory(dt);
            }
        }
         
        /// <summary>
        /// The 1-suffixed pay-type query has its own range, single-date and History forms, each
        /// calling its namesake in DBOpenBills.
        /// </summary>
        public static DataSet BllOpenBillPayType1(DateTime start, DateTime end)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillPayType1(start, end);
            }
        }
         
        public static DataSet BLLOpenBillPayType1AcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillPayType1AcountHistory(dt);
            }
        }

        public static DataSet BllOpenBillPayType1ACount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillPayType1Acount(dt);
            }
        }
         
        /// <summary>
        /// DBFrontSumMoney, the People form below and the two History forms each return a DataSet
        /// shaped by their own query.
        /// </summary>
        public static DataSet BLLFrontSumMoney(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBFrontSumMoney(dt);
            }
        }
         
        public static DataSet BLLFrontSumMoneyPeople(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBFrontSumMoneyPeople(dt);
            }
        }
         
        public static DataSet BllFrontSumMoneyHistoryPeople(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBFrontSumMoneyHistoryPeople(dt);
            }
        }
         
        public static DataSet BLLFrontSumMoneyHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBFrontSumMoneyHistory(dt);
            }
        }

        /// <summary>
        /// Business-class method with a data-layer name; forwards startTime and endTime to
        /// DBFrontSumMoneyByHour in that order.
        /// </summary>
        public static DataSet DBFrontSumMoneyByHour(DateTime startTime, DateTime endTime)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBFrontSumMoneyByHour(startTime, endTime);
            }
        }
         
        public static DataSet BLLPeriodSum(DateTime starTime, DateTime endTime)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBPeriodSum(starTime, endTime);
            }
        }
         
        /// <summary>
        /// Has the same body as BLLOpenBillsInsert: both call DBOpenBillsInsert and return its
        /// bool.
        /// </summary>
        public static bool BLLOpenBillsFront(COpenBills op)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsInsert(op);
            }
        }
         
        /// <summary>
        /// Unfiltered member bill list. The four methods after it narrow by id, card number, name
        /// or spell string, each passed through as given.
        /// </summary>
        public static DataSet BLLOpenBillsMemberBills()
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsMemberBills();
            }
        }
         
        public static DataSet BLLOpenBillsMemberIDBills(string mId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsMemberIDBills(mId);
            }
        }
         
        public static DataSet BLLOpenBillsMemberCardNumBills(string mCardNum)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsMemberCardNumBills(mCardNum);
            }
        }
         
        public static DataSet BLLOpenBillsMemberNameBills(string nName)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsMemberNameBills(nName);
            }
        }
         
        /// <summary>
        /// Calls DBOpenBillsMemberSpell, whose name lacks the Bills suffix the other member lookups
        /// use.
        /// </summary>
        public static DataSet BLLOpenBillsMemberSpellBills(string mSpell)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsMemberSpell(mSpell);
            }
        }
         
        /// <summary>
        /// Room and front bill lists come in plain and bb forms. The room forms key on zdId and
        /// BLLOpenBillsFrontBillList keys on tsId, while BLLOpenBillsFrontBillListbb takes a zdId.
        /// </summary>
        public static DataSet BLLOpenBillsRoomsBillList(string zdId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsRoomsBillList(zdId);
            }
        }
         
        public static DataSet BLLOpenBillsFrontBillList(string tsId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsFrontBillList(tsId);
            }
        }
         
        /// <summary>
        /// Acount form of the front bill list, also keyed on tsId.
        /// </summary>
        public static DataSet BLLOpenBillsFrontBillListAcount(string tsId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsFrontBillListAcount(tsId);
            }
        }
         
        public static DataSet BLLOpenBillsRoomsBillListbb(string zdId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsRoomsBillListbb(zdId);
            }
        }
         
        public static DataSet BLLOpenBillsFrontBillListbb(string zdId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsFrontBillListbb(zdId);
            }
        }
         
        /// <summary>
        /// Two removal paths exist for one rid: this calls DBOpenBillsDelete, while
        /// DBOpenBillsFlagDelete below calls DBOpenBillsFlagDelete. Both return the data layer's
        /// bool.
        /// </summary>
        public static bool BLLOpenBillsDelete(string rid)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsDelete(rid);
            }
        }
         
        public static bool DBOpenBillsFlagDelete(string rid)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBOpenBillsFlagDelete(rid);
            }
        }
         
        /// <summary>
        /// Forwards rid to GetById; the Acount variant below calls GetByIdAcount with the same kind
        /// of key.
        /// </summary>
        public static DataSet DBOpenBillsGetById(string rid)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetById(rid);
            }
        }

        public static DataSet DBOpenBillsGetByIdAcount(string rid)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetByIdAcount(rid);
            }
        }

        /// <summary>
        /// 清除账单菜品记录
        /// </summary>
        /// <param name="obId">账单ID</param>
        /// <param name="mId">菜品ID</param>
        /// <param name="num">菜品数量</param>
        /// <param name="user">回存人</param>
        public static decimal DeleteBillItem(string obId, int mId, int num, string user)
        {
            // Opens its own DBOpenBills, so removing a bill item here is not bundled with any
            // other write; the decimal comes straight from DeleteBillItem.
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DeleteBillItem(obId, mId, num, user);
            }
        }
         
        /// <summary>
        /// Returns DBBillAvgMsMoney's DataSet for dt; the four Acount variants after it each call a
        /// distinct query.
        /// </summary>
        public static DataSet BLLBillAvgMsMoney(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBBillAvgMsMoney(dt);
            }
        }

        /// <summary>
        /// Calls DBBillAvgMsMoneyAcountPeople, the method of the same name.
        /// </summary>
        public static DataSet BllBillAvgMsMoneyAcountPeople(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBBillAvgMsMoneyAcountPeople(dt);
            }
        }

        /// <summary>
        /// Calls DBBillAvgMsMoneyAcount, as the History pair calls its namesakes.
        /// </summary>
        public static DataSet BllBillAvgMsMoneyAcount(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBBillAvgMsMoneyAcount(dt);
            }
        }

        public static DataSet BllBillAvgMsMoneyAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBBillAvgMsMoneyAcountHistory(dt);
            }
        }

        /// <summary>
        /// Combines the History and People forms by calling DBBillAvgMsMoneyAcountHistoryPeople.
        /// </summary>
        public static DataSet BllBillAvgMsMoneyAcountHistoryPeople(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DBBillAvgMsMoneyAcountHistoryPeople(dt);
            }
        }
         
        /// <summary>
        /// SalesSummary, SingleStep and DishesDetail share the same range signature, and each
        /// forwards it to the DBOpenBills method of the same name.
        /// </summary>
        public static DataSet SalesSummary(DateTime starTime, DateTime endTime)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.SalesSummary(starTime, endTime);
            }
        }

        public static DataSet SingleStep(DateTime startTime, DateTime endTime)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.SingleStep(startTime, endTime);
            }
        }
         
        public static DataSet DishesDetail(DateTime starTime, DateTime endTime)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.DishesDetail(starTime, endTime);
            }
        }
         
        /// <summary>
        /// Returns nothing; stId is passed to DBProductStockUp, and any failure surfaces only as an
        /// exception from that call.
        /// </summary>
        public static void BLLproductUp(string stId)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                dbp.DBProductStockUp(stId);
            }
        }

        /// <summary>
        /// The only method here that uses DBDepot rather than DBOpenBills; it takes no arguments.
        /// </summary>
        public static DataSet BllDeporyQueryDataSet()
        {
            using (DBDepot dbd = new DBDepot())
            {
                return dbd.DBDeporyQueryDataSet();
            }
        }

        /// <summary>
        /// Order counts return int; the History and Now forms call separate queries with the same
        /// dt.
        /// </summary>
        public static int GetOrderQuantityHistory(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetOrderQuantityHistory(dt);
            }
        }

        /// <summary>
        /// Counterpart of GetOrderQuantityHistory; any result, including zero, comes straight from
        /// the data layer rather than from a default set here.
        /// </summary>
        public static int GetOrderQuantityNow(DateTime dt)
        {
            using (DBOpenBills dbp = new DBOpenBills())
            {
                return dbp.GetOrderQuantityNow(dt);
            }
        }

    }
}
