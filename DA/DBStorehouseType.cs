using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBStorehouseType : DBBase
    {
        public DBStorehouseType() { }

        public DBStorehouseType(SqlHelpers sh) : base(sh) { }

        public List<CStorehouseType> DBStorehouseTypeQuery()
        {
            throw new NotImplementedException();
        }

        public void DBStorehouseTypeInsert(string stName)
        {
            throw new NotImplementedException();
        }

        public void DBStorehouseTypeUpdate(CStorehouseType st)
        {
            throw new NotImplementedException();
        }

        public void DBStorehouseTypeDelete(int stid)
        {
            throw new NotImplementedException();
        }

        public string DBStorehouseIDQName(int stId)
        {
            throw new NotImplementedException();
        }
    }
}
