using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBuserss : DBBase
    {
        public DBuserss() { }

        public DBuserss(SqlHelpers sh) : base(sh) { }

        public void ChangePwd(string username, string oldpwd, string newpwd)
        {
            throw new NotImplementedException();
        }

        public DataSet DBAllUsers()
        {
            throw new NotImplementedException();
        }

        public DataSet DBUser(CUsers u)
        {
            throw new NotImplementedException();
        }

        public DataSet DBUserControls(int uId)
        {
            throw new NotImplementedException();
        }

        public void DBUsersDelete(int uId)
        {
            throw new NotImplementedException();
        }

        public void DBUsersInsert(CUsers u)
        {
            throw new NotImplementedException();
        }

        public void DBUsersUpdate(CUsers u)
        {
            throw new NotImplementedException();
        }

        public DataSet JudgePwdOk(string uName)
        {
            throw new NotImplementedException();
        }
    }
}
