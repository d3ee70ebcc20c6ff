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
            sh.ExecuteNonQuery(
                "insert into billconsume (obid, msid, msname, msprice, msamount, msmoney, mstime, bcremark) values ($1, $2, $3, $4, $5, $6, $7, $8)",
                cbll.obId, cbll.msId, cbll.msName, cbll.msPrice, cbll.msAmount, cbll.msPrice * cbll.msAmount,
                cbll.msTime == default(DateTime) ? DateTime.Now : cbll.msTime, cbll.bcRemark);
        }

        public void DBBillConsumeRemark(string remark, string zdId, int msId, DateTime msTime)
        {
            throw new NotImplementedException();
        }
    }
}
