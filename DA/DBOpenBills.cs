using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBOpenBills : DBBase
    {
        public DBOpenBills() { }

        public DBOpenBills(SqlHelpers sh) : base(sh) { }

        public DataSet DBBillAvgMsMoney(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBBillAvgMsMoneyAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBBillAvgMsMoneyAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBBillAvgMsMoneyAcountHistoryPeople(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBBillAvgMsMoneyAcountPeople(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBFrontSumMoney(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBFrontSumMoneyByHour(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public DataSet DBFrontSumMoneyHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBFrontSumMoneyHistoryPeople(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBFrontSumMoneyPeople(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpPayType(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilCountBaTai(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilCountBaTaiAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilCountBaTaiAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilCountWaiMaiAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilCountWaidaiAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilCountWaidaiAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeBaTai(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeBaTaiAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeBaTaiAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeWaiDaiAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeWaiMai(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeWaiMaiAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeWaiMaiAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBilTypeWaidaiAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal DBOpenBillCountWaiMaiAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public List<COpenBills> DBOpenBillDateAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public List<COpenBills> DBOpenBillDateAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillPayType(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillPayType1(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillPayType1Acount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillPayType1AcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillPayTypeAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillPayTypeAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillQueryEat(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillQueryEatAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillQueryEatAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public List<COpenBills> DBOpenBillsDate(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsDateSet(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataTable DBOpenBillsDateTable(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public bool DBOpenBillsDelete(string rid)
        {
            throw new NotImplementedException();
        }

        public bool DBOpenBillsFlagDelete(string rid)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsFrontBillList(string tsId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsFrontBillListAcount(string tsId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsFrontBillListbb(string zdId)
        {
            throw new NotImplementedException();
        }

        public bool DBOpenBillsInsert(COpenBills op)
        {
            return sh.ExecuteNonQuery(
                "insert into openbills (obid, rid, obtype, obpeople, obtime, obstate, mid, uname, obremark) values ($1, $2, $3, $4, $5, 0, $6, $7, $8)",
                op.obId, op.rId, op.obType ?? "堂食", op.obPeople, op.obTime == default(DateTime) ? DateTime.Now : op.obTime, op.mId, op.uName, op.obRemark) > 0;
        }

        public DataSet DBOpenBillsMemberBills()
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsMemberCardNumBills(string mCardNum)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsMemberIDBills(string mId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsMemberNameBills(string nName)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsMemberSpell(string mSpell)
        {
            throw new NotImplementedException();
        }

        public List<COpenBills> DBOpenBillsQuery()
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsRoomsBillList(string zdId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBOpenBillsRoomsBillListbb(string zdId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBPeriodSum(DateTime starTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public void DBProductStockUp(string stId)
        {
            throw new NotImplementedException();
        }

        public decimal DeleteBillItem(string obId, int mId, int num, string user)
        {
            throw new NotImplementedException();
        }

        public DataSet DishesDetail(DateTime starTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllBankPay(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllBankPayAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllBankPayAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllCardPay(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllCardPayAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllCardPayAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllPointPayAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllRealPay(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllRealPayAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllRealPayAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public int GetAllTakeOut(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public int GetAllTakeOutHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllcanjuan(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllcanjuanHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAlltuangou(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetAlltuangouHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet GetById(string rid)
        {
            throw new NotImplementedException();
        }

        public DataSet GetByIdAcount(string rid)
        {
            throw new NotImplementedException();
        }

        public int GetOrderQuantityHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public int GetOrderQuantityNow(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public decimal GetPointPayAccount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet SalesSummary(DateTime starTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public DataSet SingleStep(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }
    }
}
