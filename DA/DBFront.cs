using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBFront : DBBase
    {
        public DBFront() { }

        public DBFront(SqlHelpers sh) : base(sh) { }

        public void DBFrontInsert(CFront f)
        {
            throw new NotImplementedException();
        }

        public string DBGetNewQT()
        {
            throw new NotImplementedException();
        }
    }
}
