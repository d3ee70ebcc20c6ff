using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBDepot : DBBase
    {
        public DBDepot() { }

        public DBDepot(SqlHelpers sh) : base(sh) { }

        public DataSet DBDeporyQueryDataSet()
        {
            throw new NotImplementedException();
        }

        public void DBDepotDelete(int p)
        {
            throw new NotImplementedException();
        }

        public void DBDepotInsert(CDepotStandard c)
        {
            throw new NotImplementedException();
        }

        public void DBDepotQtyDelete(int productId)
        {
            throw new NotImplementedException();
        }

        public List<CDepot> DBDepotQuery()
        {
            throw new NotImplementedException();
        }

        public CDepotStandard DBDepotQuery(int orderId)
        {
            throw new NotImplementedException();
        }

        public void DBDepotUpdate(CDepotStandard newcs)
        {
            throw new NotImplementedException();
        }

        public bool DBProductQuery(int productid)
        {
            throw new NotImplementedException();
        }

        public int DBQty22Query(int productid)
        {
            throw new NotImplementedException();
        }

        public void DBQty22Update(int qty22, int productid)
        {
            throw new NotImplementedException();
        }

        public List<CDepot> DBStockQuery()
        {
            throw new NotImplementedException();
        }

        public void DBStockinsert(CDepotStandard cs)
        {
            throw new NotImplementedException();
        }

        public void DBStocktDelete(int productId)
        {
            throw new NotImplementedException();
        }

        public bool DBUpdateProQty(CDepot cd)
        {
            throw new NotImplementedException();
        }

        public bool DBUpdateProQtyStock(CDepot cd, int Qty1)
        {
            throw new NotImplementedException();
        }
    }
}
