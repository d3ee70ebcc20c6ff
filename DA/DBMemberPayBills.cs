using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMemberPayBills : DBBase
    {
        public DBMemberPayBills() { }

        public DBMemberPayBills(SqlHelpers sh) : base(sh) { }

        public int Add(CMemberPayBills payBills)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllRechargeMoney(DateTime date)
        {
            throw new NotImplementedException();
        }

        public decimal GetAllRechargeMoneyHistory(DateTime date)
        {
            throw new NotImplementedException();
        }

        public DataSet GetPayDetail(string strWhere)
        {
            throw new NotImplementedException();
        }
    }
}
