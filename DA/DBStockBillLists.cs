using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBStockBillLists : DBBase
    {
        public DBStockBillLists() { }

        public DBStockBillLists(SqlHelpers sh) : base(sh) { }

        public void DBStockBillListsInsert(CStockBillLists sbl)
        {
            throw new NotImplementedException();
        }

        public List<CStockBillLists> DBStockBillListsQueryId(string sId)
        {
            throw new NotImplementedException();
        }

        public void DBStockBillListsUpdate(CStockBillLists sbl)
        {
            throw new NotImplementedException();
        }
    }
}
