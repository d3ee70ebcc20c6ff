using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class MembersMap : DBBase
    {
        public MembersMap() { }

        public MembersMap(SqlHelpers sh) : base(sh) { }

        public bool DeleteOneline(string mId)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSomeLines(string mIds)
        {
            throw new NotImplementedException();
        }

        public List<Members> GetAllColumns()
        {
            throw new NotImplementedException();
        }

        public Members GetDataByID(string mId)
        {
            throw new NotImplementedException();
        }

        public DataSet GetDataSet()
        {
            throw new NotImplementedException();
        }

        public DataSet GetDataSet(string Hasqid)
        {
            throw new NotImplementedException();
        }

        public int InsertOneline(Members members)
        {
            throw new NotImplementedException();
        }

        public List<Members> SearchByWord(string column, string name)
        {
            throw new NotImplementedException();
        }

        public bool UpdateOneline(Members members)
        {
            throw new NotImplementedException();
        }
    }
}
