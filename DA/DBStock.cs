using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBStock : DBBase
    {
        public DBStock() { }

        public DBStock(SqlHelpers sh) : base(sh) { }

        public DataSet DBStockDateQuery(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public void DBStockInssert(CStock s)
        {
            throw new NotImplementedException();
        }

        public DataSet DBStockQuery()
        {
            throw new NotImplementedException();
        }

        public DataSet DBStockQueryXX(string sId)
        {
            throw new NotImplementedException();
        }

        public string GetNewCG()
        {
            throw new NotImplementedException();
        }
    }
}
