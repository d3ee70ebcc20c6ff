using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class RetreatFoodDal : DBBase
    {
        public RetreatFoodDal() { }

        public RetreatFoodDal(SqlHelpers sh) : base(sh) { }

        public bool InSertIntoDeleteBillItem(CDeleteBillItem cDeleteBillItem)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPayTypeById(CopPayType copPayType)
        {
            throw new NotImplementedException();
        }

        public bool UpdateFrontByID(CFront cFront)
        {
            throw new NotImplementedException();
        }

        public DataSet UpdateMMoneyById(Members members, decimal money)
        {
            throw new NotImplementedException();
        }

        public bool UpdateopClientPayAfterRetreat(COpenBills cOpenBills, decimal Money, int msAmount)
        {
            throw new NotImplementedException();
        }
    }
}
