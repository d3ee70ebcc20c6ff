using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBopPayType : DBBase
    {
        public DBopPayType() { }

        public DBopPayType(SqlHelpers sh) : base(sh) { }

        public DataSet DBSelectOpPayType(string obid)
        {
            throw new NotImplementedException();
        }

        public int DBopPayTypeInsert(CopPayType ot)
        {
            throw new NotImplementedException();
        }
    }
}
