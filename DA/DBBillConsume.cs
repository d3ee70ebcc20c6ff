using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBBillConsume : DBBase
    {
        public DBBillConsume() { }

        public DBBillConsume(SqlHelpers sh) : base(sh) { }

        public void DBBillConsumeDeleteList(string zdId, int msId, DateTime msTime)
        {
            throw new NotImplementedException();
        }

        public string DBBillConsumeGetZdId()
        {
            throw new NotImplementedException();
        }

        public DataSet DBBillConsumeIDMingXi(string _zdid)
        {
            throw new NotImplementedException();
        }

        public void DBBillConsumeInsertList(CBillConsume cbll)
        {
            throw new NotImplementedException();
        }

        public void DBBillConsumeRemark(string remark, string zdId, int msId, DateTime msTime)
        {
            throw new NotImplementedException();
        }
    }
}
