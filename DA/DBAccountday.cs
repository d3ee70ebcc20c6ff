using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBAccountday : DBBase
    {
        public DBAccountday() { }

        public DBAccountday(SqlHelpers sh) : base(sh) { }

        public bool DelAccountDayByID(int id)
        {
            throw new NotImplementedException();
        }

        public DataTable GetAccountByDate(DateTime startdate, DateTime enddate, ref string message)
        {
            throw new NotImplementedException();
        }

        public int T_Account_date_Insert(CTaccount_date cacc)
        {
            throw new NotImplementedException();
        }
    }
}
