using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBProductType : DBBase
    {
        public DBProductType() { }

        public DBProductType(SqlHelpers sh) : base(sh) { }

        public void DBProductTypeDelete(int ProductTypeID)
        {
            throw new NotImplementedException();
        }

        public void DBProductTypeInsert(CProductType p)
        {
            throw new NotImplementedException();
        }

        public void DBProductTypeInsert1(string ProductTypeName, string Comments, int StoreID, string CreateUserID, DateTime CreateDateTime)
        {
            throw new NotImplementedException();
        }

        public List<CProductType> DBProductTypeQU()
        {
            throw new NotImplementedException();
        }

        public List<CProductType> DBProductTypeQuery()
        {
            throw new NotImplementedException();
        }

        public int DBProductTypeSelect(int ProductTypeID)
        {
            throw new NotImplementedException();
        }

        public int DBProductTypeUpdate(CProductType p)
        {
            throw new NotImplementedException();
        }
    }
}
