using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBZhuJieMian : DBBase
    {
        public DBZhuJieMian() { }

        public DBZhuJieMian(SqlHelpers sh) : base(sh) { }

        public List<CRoomType> DBQueryZhuJieMian()
        {
            throw new NotImplementedException();
        }
    }
}
