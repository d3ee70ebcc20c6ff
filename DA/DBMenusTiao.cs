using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMenusTiao : DBBase
    {
        public DBMenusTiao() { }

        public DBMenusTiao(SqlHelpers sh) : base(sh) { }

        public DataSet DBMenusTiaoserch()
        {
            throw new NotImplementedException();
        }
    }
}
