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
            return Convert.ToInt32(sh.ExecuteScalar(
                "insert into menus (msname, msspell, mtid, stid, msprice, msunit, msstock, msremark) values ($1, $2, $3, $4, $5, $6, $7, $8) returning msid",
                m.msName, m.msSpell, m.mtId, m.stId, m.msPrice, m.msUnit, m.msStock, m.msRemark));
        }

        public void DBMenusDelete(int msId)
        {
            throw new NotImplementedException();
        }

        public void DBMenusDeleteUpdataMoney(ProductSpu cm)
        {
            sh.ExecuteNonQuery("update menus set msstock = msstock + $1, mssales = mssales - $1 where msid = $2", cm.msAmount, cm.msId);
        }

        public List<ProductSpu> DBMenusIDQueryID(int msId)
        {
            throw new NotImplementedException();
        }

        public void DBMenusJXGStock(ProductSpu m)
        {
            sh.ExecuteNonQuery("update menus set msstock = msstock + $1 where msid = $2", m.msAmount, m.msId);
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
            sh.ExecuteNonQuery("update menus set msstock = msstock - $1, mssales = mssales + $1 where msid = $2", m.msAmount, m.msId);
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
