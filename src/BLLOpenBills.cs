/*
 * Exposes bills, their payment totals and sales reports as static pass-throughs. Almost every
 * method opens one DBOpenBills, makes a single call with its arguments unchanged, returns the
 * count, decimal, list, DataTable or DataSet it gets, and disposes the data object as the using
 * block exits. Date-based methods take either one DateTime or a start/end pair, and nothing here
 * checks either. The class has no fields, so calls share no state and may come in any order.
 * BLLOpenBillsInsertRoomsUpdate instead runs a bill insert and a room update in one SqlHelpers
 * transaction, and BllDeporyQueryDataSet reads through DBDepot.
 */
using System;
using System.Collections.Generic;
using DA;
using CashRegister.Common;
using System.Data;

namespace BLL
{
    public static class BLLOpenBills
    {
        public static List<COpenBills> BLLOpenBillsQuery()
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Dispose runs after the return value is taken, so the caller receives the list
                // once the data object is already disposed; the same holds for every using block
                // in this class.
                return dbob.DBOpenBillsQuery();
            }
        }
        public static int BLLTakeOut(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // dt goes on as given, time of day included; whatever day boundary applies is set
                // inside GetAllTakeOut.
                return dBOpenBills.GetAllTakeOut(dt);
            }

        }

        public static int BLLTakeOutHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // Same DateTime-in, int-out shape as BLLTakeOut, but read through
                // GetAllTakeOutHistory.
                return dBOpenBills.GetAllTakeOutHistory(dt);
            }

        }

        public static List<COpenBills> BLLOpenBillsDate(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // start and end are passed in this order with no check that start is earlier; an
                // inverted range is left to the data layer.
                return dbob.DBOpenBillsDate(start, end);
            }
        }

        public static List<COpenBills> BLLOpenBillDateAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Takes a single date rather than a range, unlike BLLOpenBillsDate above.
                return dbob.DBOpenBillDateAcount(dt);
            }
        }

        public static List<COpenBills> BLLOpenBillDateAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // History form of BLLOpenBillDateAcount, for the same single dt.
                return dbob.DBOpenBillDateAcountHistory(dt);
            }
        }
        #region 查询银联卡

        public static decimal BLLBankPay(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // The decimal comes straight from GetAllBankPay; nothing here rounds, converts or
                // adds to it, and the same holds for every decimal total in this class.
                return dBOpenBills.GetAllBankPay(dt);
            }
        }
        public static decimal BLLBankPayAcount(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllBankPayAcount(dt);
            }
        }
        public static decimal BLLGetAllcanjuan(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // Each of these decimal reads is independent; BLLGetAllcanjuan and its History
                // form are never combined here.
                return dBOpenBills.GetAllcanjuan(dt);
            }
        }
        public static decimal BLLGetAllcanjuanHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllcanjuanHistory(dt);
            }
        }
        public static decimal BLLGetAlltuangou(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAlltuangou(dt);
            }
        }

        public static decimal BLLGetAlltuangouHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAlltuangouHistory(dt);
            }
        }

        public static decimal BLLBankPayAcountHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllBankPayAcountHistory(dt);
            }
        }
        #endregion
        #region 查询会员卡
        public static decimal BLLCardPayAcount(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllCardPayAcount(dt);
            }
        }
        public static decimal BLLGetPointPay(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // Reads GetPointPayAccount, spelled Account, unlike the Acount methods around it,
                // which matters when searching by name.
                return dBOpenBills.GetPointPayAccount(dt);
            }
        }

        public static decimal BLLCardPayAcountHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllCardPayAcountHistory(dt);
            }
        }

        public static decimal BLLGetAllPointHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllPointPayAcountHistory(dt);
            }
        }

        public static decimal BLLCardPay(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // The card totals come from separate reads (this one, the Acount one and the
                // History one) that this class never sums.
                return dBOpenBills.GetAllCardPay(dt);
            }
        }
        #endregion

        #region 查询现金
        public static decimal BLLRealPay(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // Each cash total is a separate read; the three methods here share no cached
                // value, so calling all three makes three data-layer calls.
                return dBOpenBills.GetAllRealPay(dt);
            }
        }

        public static decimal BLLRealPayAcount(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllRealPayAcount(dt);
            }
        }
        public static decimal BLLRealPayAcountHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                return dBOpenBills.GetAllRealPayAcountHistory(dt);
            }
        }
        #endregion
        #region
        public static DataTable BLLOpenBillsDateTable(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Returns a DataTable; the DataSet form for the same start/end pair comes from
                // DBOpenBillsDateSet below, through a different data method.
                return dbob.DBOpenBillsDateTable(start, end);
            }
        }

        public static DataSet DBOpenBillsDateSet(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillsDateSet(start, end);
            }
        }

        public static bool BLLOpenBillsInsert(COpenBills op)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Returns the data layer's bool as is; no transaction surrounds this insert,
                // unlike in BLLOpenBillsInsertRoomsUpdate.
                return dbob.DBOpenBillsInsert(op);
            }
        }
        
        public static void BLLOpenBillsInsertRoomsUpdate(COpenBills op, CRooms r)
        {
            // One SqlHelpers is shared by both data objects, so the bill insert and the room
            // update run on the transaction begun on it.
            using SqlHelpers sh = new SqlHelpers();
            using DBOpenBills dbob = new DBOpenBills(sh);
            using DBRooms dbr = new DBRooms(sh);

            try
            {
                // Begun before either write, so both writes happen inside it.
                sh.BeginTransaction();
                // A false result is a failed insert: thrown, so the room update is never committed.
                if (!dbob.DBOpenBillsInsert(op)) throw new InvalidOperationException("bill " + op.obId + " not inserted");
                // Runs only after the bill insert has returned.
                dbr.DBRoomsUpdateSY(r);               
                // Reached only when both calls return normally.
                sh.CommitTransaction();
            }
            catch (Exception)
            {
                // throw; rethrows the same exception object with its stack trace kept, so the
                // caller sees the data layer's error.
                throw;
            }
        }

        public static decimal BLLOpenBilTypeBaTai(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // The BaTai methods below each read one decimal for dt from their own data method;
                // none derives its value from another.
                return dbob.DBOpenBilTypeBaTai(dt);
            }
        }
        public static decimal BLLOpenBilCountBaTai(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Returns a decimal even though the name reads as a count; the value from
                // DBOpenBilCountBaTai is passed on unconverted.
                return dbob.DBOpenBilCountBaTai(dt);
            }
        }
        public static decimal BLLOpenBilTypeBaTaiAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilTypeBaTaiAcount(dt);
            }
        }
        public static decimal BLLOpenBilTypeWaidaiAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // The data method's casing is WaiDai here but Waidai in the History and Count
                // methods, so match names exactly when searching.
                return dbob.DBOpenBilTypeWaiDaiAcount(dt);
            }
        }
        public static decimal BLLOpenBilTypeBaTaiAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilTypeBaTaiAcountHistory(dt);
            }
        }

        public static decimal BLLOpenBilTypeWaiDaiAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilTypeWaidaiAcountHistory(dt);
            }
        }
        public static decimal BLLOpenBilCountAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Despite the shorter name, this reads the BaTai count method,
                // DBOpenBilCountBaTaiAcount.
                return dbob.DBOpenBilCountBaTaiAcount(dt);
            }
        }
        public static decimal BLLOpenBilWaidaiCountAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilCountWaidaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilCountAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilCountBaTaiAcountHistory(dt);
            }
        }

        public static decimal BLLOpenBilWAIDAICountAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilCountWaidaiAcountHistory(dt);
            }
        }
        #endregion

        #region 外卖笔数
        public static decimal BLLOpenBilTypeWaiMaiAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Returns the same value as BLLOpenBilTypeWAIAcount below, since both call
                // DBOpenBilTypeWaiMaiAcount with the same dt.
                return dbob.DBOpenBilTypeWaiMaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilCountWaiMaiAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillCountWaiMaiAcount(dt);
            }
        }

        public static decimal BLLOpenBilTypeWAI(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Calls DBOpenBilTypeWaiMai, the variant without Acount, so unlike the two WaiMai
                // Acount methods it has no twin in this class.
                return dbob.DBOpenBilTypeWaiMai(dt);
            }
        }
        public static decimal BLLOpenBilTypeWAIAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilTypeWaiMaiAcount(dt);
            }
        }
        public static decimal BLLOpenBilTypeWaiMaiAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilTypeWaiMaiAcountHistory(dt);
            }
        }

        public static decimal BLLOpenBillCountWAIHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBilCountWaiMaiAcountHistory(dt);
            }
        }
        #endregion

        public static DataSet BllOpenBillQueryEat(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // start and end are passed as given; the DataSet layout comes from
                // DBOpenBillQueryEat.
                return dbob.DBOpenBillQueryEat(start, end);
            }
        }

        public static DataSet BLLOpenBillQueryEatAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Single-date form of BllOpenBillQueryEat, read through DBOpenBillQueryEatAcount.
                return dbob.DBOpenBillQueryEatAcount(dt);
            }
        }

        public static DataSet BLLOpenBillQueryEatAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillQueryEatAcountHistory(dt);
            }
        }

        public static DataSet BllOpenBillPayType(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Returns a DataSet for start and end; BllOpenBillPayType1 and BLLOpPayType read
                // the same range through different data methods.
                return dbob.DBOpenBillPayType(start, end);
            }
        }

        /// <summary>
        /// 新增支付方式
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataSet BLLOpPayType(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpPayType(start, end);
            }
        }

        public static DataSet BLLOpenBillPayTypeAcount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillPayTypeAcount(dt);
            }
        }

        public static DataSet BllOpenBillPayTypeAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillPayTypeAcountHistory(dt);
            }
        }



        public static DataSet BllOpenBillPayType1(DateTime start, DateTime end)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillPayType1(start, end);
            }
        }



        public static DataSet BLLOpenBillPayType1AcountHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillPayType1AcountHistory(dt);
            }
        }

        public static DataSet BllOpenBillPayType1ACount(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBOpenBillPayType1Acount(dt);
            }
        }

        public static DataSet BLLFrontSumMoney(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Single-date DataSet from DBFrontSumMoney; the People and History variants below
                // are separate reads of the same dt.
                return dbob.DBFrontSumMoney(dt);
            }
        }
       public static DataSet BLLFrontSumMoneyPeople(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBFrontSumMoneyPeople(dt);
            }
        }
        public static DataSet BllFrontSumMoneyHistoryPeople(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBFrontSumMoneyHistoryPeople(dt);
            }
        }
        public static DataSet BLLFrontSumMoneyHistory(DateTime dt)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                return dbob.DBFrontSumMoneyHistory(dt);
            }
        }

        public static DataSet DBFrontSumMoneyByHour(DateTime startTime, DateTime endTime)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Nothing is grouped or summed here; any split by period comes from
                // DBFrontSumMoneyByHour.
                return dbob.DBFrontSumMoneyByHour(startTime, endTime);
            }
        }
        public static DataSet BLLPeriodSum(DateTime starTime, DateTime endTime)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Both bounds pass through unchecked, as in the other range methods.
                return dbob.DBPeriodSum(starTime, endTime);
            }
        }

        public static bool BLLOpenBillsFront(COpenBills op)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // Makes the same DBOpenBillsInsert call as BLLOpenBillsInsert, so for the same
                // COpenBills the two behave alike.
                return dbob.DBOpenBillsInsert(op);
            }
        }
        public static DataSet BLLOpenBillsMemberBills()
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                // Takes no filter; the member lookups below narrow by id, card number, name or
                // spell string.
                return dbop.DBOpenBillsMemberBills();
            }
        }
        //账单会员 查询信息  ID
        public static DataSet BLLOpenBillsMemberIDBills(string mId)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                // mId is a string passed on with no trimming or empty check; the card number, name
                // and spell lookups below treat their strings the same way.
                return dbop.DBOpenBillsMemberIDBills(mId);
            }
        }

        //账单会员  cardNum查询
        public static DataSet BLLOpenBillsMemberCardNumBills(string mCardNum)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                return dbop.DBOpenBillsMemberCardNumBills(mCardNum);
            }
        }
        //账单 会员姓名查询
        public static DataSet BLLOpenBillsMemberNameBills(string nName)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                return dbop.DBOpenBillsMemberNameBills(nName);
            }
        }
        //账单 会员简码查询
        public static DataSet BLLOpenBillsMemberSpellBills(string mSpell)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                return dbop.DBOpenBillsMemberSpell(mSpell);
            }
        }
        //账单查询
        public static DataSet BLLOpenBillsRoomsBillList(string zdId)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                // zdId goes to DBOpenBillsRoomsBillList as given; BLLOpenBillsRoomsBillListbb
                // below is the separate history form.
                return dbop.DBOpenBillsRoomsBillList(zdId);
            }
        }

        //卡账单查询
        public static DataSet BLLOpenBillsFrontBillList(string tsId)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                // tsId is passed as given; the Acount form below takes the same string.
                return dbop.DBOpenBillsFrontBillList(tsId);
            }
        }
        public static DataSet BLLOpenBillsFrontBillListAcount(string tsId)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                return dbop.DBOpenBillsFrontBillListAcount(tsId);
            }
        }
        //房间行台历史账单查询
        public static DataSet BLLOpenBillsRoomsBillListbb(string zdId)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                return dbop.DBOpenBillsRoomsBillListbb(zdId);
            }
        }
        //卡账单查询历史账单
        public static DataSet BLLOpenBillsFrontBillListbb(string zdId)
        {
            using (DBOpenBills dbop = new DBOpenBills())
            {
                // History form of the tsId lookup above, though its parameter is named zdId; the
                // value is passed as given.
                return dbop.DBOpenBillsFrontBillListbb(zdId);
            }
        }

        //账单删除
        public static bool BLLOpenBillsDelete(string rid)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // Returns the data layer's bool; the delete is a single call, with no transaction
                // tying it to other writes.
                return dbog.DBOpenBillsDelete(rid);
            }
        }
        //西餐账单删除
        public static bool DBOpenBillsFlagDelete(string rid)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // Same string-in, bool-out shape as BLLOpenBillsDelete, but through
                // DBOpenBillsFlagDelete.
                return dbog.DBOpenBillsFlagDelete(rid);
            }
        }

        //账单根据id查询
        public static DataSet DBOpenBillsGetById(string rid)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // rid is passed as a string, unchanged; the DataSet layout comes from GetById.
                return dbog.GetById(rid);
            }
        }
        //账单根据id查询
        public static DataSet DBOpenBillsGetByIdAcount(string rid)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // Acount form of the id lookup, read through GetByIdAcount with the same rid
                // string.
                return dbog.GetByIdAcount(rid);
            }
        }
      


        //账单菜品删除，记录操作用户
        public static decimal DeleteBillItem(string obId, int mId,int num, string user)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // All four arguments reach DeleteBillItem unchanged and in this order, including
                // user; num is not checked for zero or negative values here, and the decimal
                // result is returned as is.
                return  dbog.DeleteBillItem(obId, mId, num, user);
            }
        }

        public static DataSet BLLBillAvgMsMoney(DateTime dt)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // dt is passed as given; any averaging is done by DBBillAvgMsMoney, not here.
                return dbog.DBBillAvgMsMoney(dt);
            }
        }
        public static DataSet BllBillAvgMsMoneyAcountPeople(DateTime dt)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                return dbog.DBBillAvgMsMoneyAcountPeople(dt);
            }
        }
        public static DataSet BllBillAvgMsMoneyAcount(DateTime dt)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                return dbog.DBBillAvgMsMoneyAcount(dt);
            }
        }
        public static DataSet BllBillAvgMsMoneyAcountHistory(DateTime dt)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                return dbog.DBBillAvgMsMoneyAcountHistory(dt);
            }
        }
        public static DataSet BllBillAvgMsMoneyAcountHistoryPeople(DateTime dt)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                return dbog.DBBillAvgMsMoneyAcountHistoryPeople(dt);
            }
        }

        /// <summary>
        /// 时间段销售汇总
        /// </summary>
        /// <param name="starTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static DataSet SalesSummary(DateTime starTime,DateTime endTime)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // Nothing is totalled here; the summary DataSet is built by
                // DBOpenBills.SalesSummary.
                return dbog.SalesSummary(starTime,endTime);
            }
        }

        /// <summary>
        /// 单步流水
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static DataSet SingleStep(DateTime startTime, DateTime endTime)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // Both bounds go to SingleStep unchanged; any ordering of rows is set there.
                return dbog.SingleStep(startTime, endTime);
            }
        }

        /// <summary>
        /// 菜品明细
        /// </summary>
        /// <param name="starTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static DataSet DishesDetail(DateTime starTime, DateTime endTime)
        {
            using (DBOpenBills dbog = new DBOpenBills())
            {
                // The row detail for the range comes from DishesDetail; this method only relays
                // it.
                return dbog.DishesDetail(starTime,endTime);
            }
        }

        /// <summary>
        /// 修改库存
        /// </summary>
        /// <param name="stId"></param>
        public static void BLLproductUp(string stId)
        {
            using (DBOpenBills dbob = new DBOpenBills())
            {
                // stId goes on unchecked, and the stock change is its own call, not part of any
                // transaction in this class.
                dbob.DBProductStockUp(stId);
            }
        }

        public static DataSet BllDeporyQueryDataSet()
        {
            using (DBDepot dBDepot = new DBDepot())
            {
               // The only method here that reads through DBDepot instead of DBOpenBills, and it
               // takes no arguments.
               return dBDepot.DBDeporyQueryDataSet();
            }
        }

        /// <summary>
        /// 反结账完成，取单量（未结算||历史账单）
        /// </summary>
        /// <returns></returns>
        public static int GetOrderQuantityHistory(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // Returns the int from GetOrderQuantityHistory for dt; no adjustment is made here.
                return dBOpenBills.GetOrderQuantityHistory(dt);
            }
        }

        /// <summary>
        /// 反结账未完成，取单量
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetOrderQuantityNow(DateTime dt)
        {
            using (DBOpenBills dBOpenBills = new DBOpenBills())
            {
                // Pairs with GetOrderQuantityHistory above: same dt in, int out, but read through
                // GetOrderQuantityNow.
                return dBOpenBills.GetOrderQuantityNow(dt);
            }
        }
    }
}
