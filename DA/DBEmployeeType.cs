using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBEmployeeType : DBBase
    {
        public DBEmployeeType() { }

        public DBEmployeeType(SqlHelpers sh) : base(sh) { }

        public int DBDBEmployeeTypeNameQ(string etName)
        {
            throw new NotImplementedException();
        }

        public void DBEmployeeTypeDelete(int etId)
        {
            throw new NotImplementedException();
        }

        public void DBEmployeeTypeInsert(string etName)
        {
            throw new NotImplementedException();
        }

        public void DBEmployeeTypeUpdate(CEmployeeType et)
        {
            throw new NotImplementedException();
        }

        public List<CEmployeeType> DbETypeQuery()
        {
            throw new NotImplementedException();
        }
    }
}
