using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBUsers : DBBase
    {
        public DBUsers() { }

        public DBUsers(SqlHelpers sh) : base(sh) { }

        public DataSet DBRolesSearch()
        {
            throw new NotImplementedException();
        }

        public DataSet DBUsersSearch()
        {
            throw new NotImplementedException();
        }

        public DataSet DBUsersSearch(CUsers u)
        {
            throw new NotImplementedException();
        }
    }
}
