using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMenus : DBBase
    {
        public DBMenus() { }

        public DBMenus(SqlHelpers sh) : base(sh) { }

        public DataSet DBALLMenusTypeQueryCaipin(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBALLMenusTypeQueryCaipinAcount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBALLMenusTypeQueryCaipinAcountHistory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenuAndStore()
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenuAndStoreBySpell(string spell)
        {
            throw new NotImplementedException();
        }

        public int DBMenuInsert(ProductSpu m)
        {
            throw new NotImplementedException();
        }

        public void DBMenusDelete(int msId)
        {
            throw new NotImplementedException();
        }

        public void DBMenusDeleteUpdataMoney(ProductSpu cm)
        {
            throw new NotImplementedException();
        }

        public List<ProductSpu> DBMenusIDQueryID(int msId)
        {
            throw new NotImplementedException();
        }

        public void DBMenusJXGStock(ProductSpu m)
        {
            throw new NotImplementedException();
        }

        public int DBMenusNameQueryID(int typeid, string msName)
        {
            throw new NotImplementedException();
        }

        public List<ProductSpu> DBMenusQuery()
        {
            throw new NotImplementedException();
        }

        public List<ProductSpu> DBMenusQueryBySqlwhere(string sqlwhere)
        {
            throw new NotImplementedException();
        }

        public List<ProductSpu> DBMenusQueryMsSpell(string spell)
        {
            throw new NotImplementedException();
        }

        public List<ProductSpu> DBMenusStoreType(int stid)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTypeQuery(DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTypeQueryACount(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTypeQueryAcountHisTory(DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTypeQueryCaiPin(int mtid, DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTypeQueryCaiPinAcount(int mtid, DateTime dt)
        {
            throw new NotImplementedException();
        }

        public DataSet DBMenusTypeQueryCaiPinAcountHistory(int mtid, DateTime dt)
        {
            throw new NotImplementedException();
        }

        public List<ProductSpu> DBMenusTypeQueryID(int mtId)
        {
            throw new NotImplementedException();
        }

        public void DBMenusUpdataStock(ProductSpu m)
        {
            throw new NotImplementedException();
        }

        public int DBMenusUpdate(ProductSpu m)
        {
            throw new NotImplementedException();
        }

        public void DBMenusUpdateCK(int msId, int stId)
        {
            throw new NotImplementedException();
        }

        public DataSet DBTasteQueryID(int msId)
        {
            throw new NotImplementedException();
        }

        public int DBTestQueryIdCheck(int msid)
        {
            throw new NotImplementedException();
        }

        public void DelGys(int fsid)
        {
            throw new NotImplementedException();
        }

        public void InsertNewGys(string fsName, string fsLinkman, string fsLinkphone, string fsAddress, string fsRemark)
        {
            throw new NotImplementedException();
        }

        public DataSet QueryGys(string name)
        {
            throw new NotImplementedException();
        }
    }
}
