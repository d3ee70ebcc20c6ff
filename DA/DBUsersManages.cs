using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBUsersManages : DBBase
    {
        public DBUsersManages() { }

        public DBUsersManages(SqlHelpers sh) : base(sh) { }

        public DataSet DBAddRoles(CRoles role)
        {
            throw new NotImplementedException();
        }

        public bool DBAddRolesMenus(CRolesMenu cm)
        {
            throw new NotImplementedException();
        }

        public bool DBAddUser(CUsers user)
        {
            throw new NotImplementedException();
        }

        public bool DBDelRolesMenusAndUsersAndRolesByRid(CRoles role)
        {
            throw new NotImplementedException();
        }

        public bool DBDelRolesMenusByRid(CRolesMenu cm)
        {
            throw new NotImplementedException();
        }

        public bool DBDeleteUser(CUsers user)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTiaoSearch()
        {
            throw new NotImplementedException();
        }

        public DataSet DBRolesMenusSeachByRid(CRoles role)
        {
            throw new NotImplementedException();
        }

        public bool DBUpdateUser(CUsers user)
        {
            throw new NotImplementedException();
        }

        public DataSet DBUserSearch()
        {
            throw new NotImplementedException();
        }
    }
}
