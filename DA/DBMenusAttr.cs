using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMenusAttr : DBBase
    {
        public DBMenusAttr() { }

        public DBMenusAttr(SqlHelpers sh) : base(sh) { }

        public int AddList(List<CMenusAttr> cmas)
        {
            throw new NotImplementedException();
        }

        public List<CMenusAttr> DBMenusAttrQuery(int menuId)
        {
            throw new NotImplementedException();
        }

        public CMenusAttr GetAttrById(int id)
        {
            throw new NotImplementedException();
        }

        public List<string> GetStringList()
        {
            throw new NotImplementedException();
        }

        public int Update(CMenusAttr cma)
        {
            throw new NotImplementedException();
        }
    }
}
