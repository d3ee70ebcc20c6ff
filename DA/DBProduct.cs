using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBProduct : DBBase
    {
        public DBProduct() { }

        public DBProduct(SqlHelpers sh) : base(sh) { }

        public void DBProductDelete(int ProductID)
        {
            throw new NotImplementedException();
        }

        public int DBProductInsert(CProduct p)
        {
            throw new NotImplementedException();
        }

        public bool DBProductNameQuery(string p)
        {
            throw new NotImplementedException();
        }

        public string DBProductNameQuery(int productId)
        {
            throw new NotImplementedException();
        }

        public List<CProduct> DBProductQuery()
        {
            throw new NotImplementedException();
        }

        public List<CProduct> DBProductTypeQueryID(int ProductTypeId)
        {
            throw new NotImplementedException();
        }

        public int DBProductUpdate(CProduct p)
        {
            throw new NotImplementedException();
        }
    }
}
