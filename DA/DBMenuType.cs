using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMenuType : DBBase
    {
        public DBMenuType() { }

        public DBMenuType(SqlHelpers sh) : base(sh) { }

        public void DBMenuTypeDelete(int mtId)
        {
            throw new NotImplementedException();
        }

        public string DBMenuTypeIDQuery(int mtId)
        {
            throw new NotImplementedException();
        }

        public void DBMenuTypeInsert(string mtName)
        {
            throw new NotImplementedException();
        }

        public List<ProductClass> DBMenuTypeQuery()
        {
            throw new NotImplementedException();
        }

        public void DBMenuTypeUpdate(ProductClass mt)
        {
            throw new NotImplementedException();
        }

        public int DBMenusTypeDeleteCheck(int mtId)
        {
            throw new NotImplementedException();
        }
    }
}
