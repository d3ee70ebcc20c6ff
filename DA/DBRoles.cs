using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBRoles : DBBase
    {
        public DBRoles() { }

        public DBRoles(SqlHelpers sh) : base(sh) { }

        public void DBRolesDel(int rId)
        {
            throw new NotImplementedException();
        }

        public void DBRolesIN(string rName)
        {
            throw new NotImplementedException();
        }

        public List<CRoles> DBRolesQu()
        {
            throw new NotImplementedException();
        }

        public void DBRolesUP(int rId, string rName)
        {
            throw new NotImplementedException();
        }

        public int DBUsersID(string rName)
        {
            throw new NotImplementedException();
        }

        public DataSet DBUsersRoles(int rId)
        {
            throw new NotImplementedException();
        }
    }
}
