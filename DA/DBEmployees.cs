using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBEmployees : DBBase
    {
        public DBEmployees() { }

        public DBEmployees(SqlHelpers sh) : base(sh) { }

        public List<CEmployees> DBEmployeeJLQuery()
        {
            throw new NotImplementedException();
        }

        public List<CEmployees> DBEmployeeSYYQuery()
        {
            throw new NotImplementedException();
        }

        public void DBEmployeesAdd(CEmployees e)
        {
            throw new NotImplementedException();
        }

        public List<CEmployees> DBEmployeesCGYQuery()
        {
            throw new NotImplementedException();
        }

        public void DBEmployeesDelete(int eId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBEmployeesNameQuery(string eName)
        {
            throw new NotImplementedException();
        }

        public List<CEmployees> DBEmployeesQuery()
        {
            throw new NotImplementedException();
        }

        public DataSet DBEmployeesQuerySY()
        {
            throw new NotImplementedException();
        }

        public DataSet DBEmployeesTypeName(string etName)
        {
            throw new NotImplementedException();
        }

        public void DBEmployeesUpdate(CEmployees e)
        {
            throw new NotImplementedException();
        }

        public DataSet IDEmployeesIdQ(int eId)
        {
            throw new NotImplementedException();
        }
    }
}
