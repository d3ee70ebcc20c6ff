using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBFillShops : DBBase
    {
        public DBFillShops() { }

        public DBFillShops(SqlHelpers sh) : base(sh) { }

        public void DBFillShopIdDelete(int fsId)
        {
            throw new NotImplementedException();
        }

        public List<CFillShops> DBFillShopXX(string lName)
        {
            throw new NotImplementedException();
        }

        public void DBFillShopsInsert(CFillShops fs)
        {
            throw new NotImplementedException();
        }

        public List<CFillShops> DBFillShopsQuery()
        {
            throw new NotImplementedException();
        }

        public List<CFillShops> DBFillShopsSpell(string spell)
        {
            throw new NotImplementedException();
        }

        public void DBFillShopsUpdate(CFillShops fs)
        {
            throw new NotImplementedException();
        }
    }
}
