using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMembers : DBBase
    {
        public DBMembers() { }

        public DBMembers(SqlHelpers sh) : base(sh) { }

        public void AddMemberAndBills(CMembers m, CMemberPayBills bills)
        {
            throw new NotImplementedException();
        }

        public string DBGetNewHY()
        {
            throw new NotImplementedException();
        }

        public void DBGiveMoney(string id1, decimal money, string id2, decimal money1)
        {
            throw new NotImplementedException();
        }

        public void DBMemBerPoint(string mId, double moneyPay)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMemberCardNumQuery(string mCardNum)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMemberDJsQuery(string mgName)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMemberIDsQuery(string mId)
        {
            throw new NotImplementedException();
        }

        public void DBMemberInsert(CMembers m)
        {
            sh.ExecuteNonQuery(
                "insert into members (mid, mcardnum, mname, mspell, msex, mphone, mgid, mmoney, mpoint, mstate, mbirthday, maddr1, maddr2, maddr3) values ($1, $2, $3, $4, $5, $6, $7, $8, $9, coalesce($10, '正常'), $11, $12, $13, $14)",
                m.mId, m.mCardNum, m.mName, m.mSpell, m.mSex, m.mPhone, m.mgId, m.mMoney, m.mPoint, m.mState, m.mBirthday, m.mAddr1, m.mAddr2, m.mAddr3);
        }

        public DataSet DBMemberNamesQuery(string mgName)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMemberNamesQueryPhoneNum(string PhoneNum)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMemberQueryByPhone(string telphone)
        {
            throw new NotImplementedException();
        }

        public void DBMemberUpdate(CMembers m)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMembersBirthday(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMembersCardNumtomIdQuery(string mCardNum)
        {
            throw new NotImplementedException();
        }

        public void DBMembersDelete(string mId)
        {
            throw new NotImplementedException();
        }

        public string DBMembersGetMoney(string mId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMembersQuery()
        {
            throw new NotImplementedException();
        }

        public DataSet DBMembersQuery2(string mmId)
        {
            throw new NotImplementedException();
        }

        public List<CMembers> DBMembersQueryID()
        {
            throw new NotImplementedException();
        }

        public DataSet DBMembersQueryWithTitle()
        {
            throw new NotImplementedException();
        }

        public void DBMembersUpAddress(string mId, string addr1, string addr2, string addr3)
        {
            throw new NotImplementedException();
        }

        public bool DBMembersUpMoney(string mId, double money)
        {
            throw new NotImplementedException();
        }

        public void DBMembersUpPoint(string mId, int point)
        {
            throw new NotImplementedException();
        }

        public bool DBMembersUpState(string mId, string mState)
        {
            throw new NotImplementedException();
        }

        public List<CMembers> DBMenusbersQueryMsSpell(string spell)
        {
            throw new NotImplementedException();
        }

        public int PointReduce(string cardNum, int mPoint, string obId)
        {
            throw new NotImplementedException();
        }

        public void SureLoad(string cardNum, string name, string nameSpell, string telephone, string sex)
        {
            throw new NotImplementedException();
        }
    }
}
