using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBDestines : DBBase
    {
        public DBDestines() { }

        public DBDestines(SqlHelpers sh) : base(sh) { }

        public void DBDestinesDelete(string tName)
        {
            throw new NotImplementedException();
        }

        public List<CDestines> DBDestinesIDQuery(string tName)
        {
            throw new NotImplementedException();
        }

        public void DBDestinesInsert(CDestines cd)
        {
            throw new NotImplementedException();
        }

        public List<CDestines> DBDestinesNameQuery(string cName)
        {
            throw new NotImplementedException();
        }

        public List<CDestines> DBDestinesQuery()
        {
            throw new NotImplementedException();
        }

        public void DBDestinesUpdate(CDestines d, int did)
        {
            throw new NotImplementedException();
        }
    }
}
