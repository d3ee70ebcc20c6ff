using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBBom : DBBase
    {
        public DBBom() { }

        public DBBom(SqlHelpers sh) : base(sh) { }

        public void DBBomDelete(string guid)
        {
            throw new NotImplementedException();
        }

        public void DBBomInsert(CBomStandard c)
        {
            throw new NotImplementedException();
        }

        public bool DBBomMenuQuery(string insertedMenuName)
        {
            throw new NotImplementedException();
        }

        public List<CBom> DBBomNameLike(string a0, string a1, string a2)
        {
            throw new NotImplementedException();
        }

        public List<CBom> DBBomNamebyMenuId(int menuid)
        {
            throw new NotImplementedException();
        }

        public List<CBomStandard> DBBomQtyQuery(int msId)
        {
            throw new NotImplementedException();
        }

        public List<CBom> DBBomQuery()
        {
            throw new NotImplementedException();
        }

        public CBomStandard DBBomQuery(string bomid)
        {
            throw new NotImplementedException();
        }

        public void DBBomUpdate(CBomStandard cs)
        {
            throw new NotImplementedException();
        }

        public int DBMenuMsIdQuery(string insertedMenuName)
        {
            throw new NotImplementedException();
        }

        public List<CBom> DBMenuNameLike(string s0, string s1, string s2)
        {
            throw new NotImplementedException();
        }

        public CBom DBNormalQuery(string bomid)
        {
            throw new NotImplementedException();
        }

        public List<CBom> DB_BM_NameLike(string s0, string s1, string s2, string a0, string a1, string a2)
        {
            throw new NotImplementedException();
        }
    }
}
