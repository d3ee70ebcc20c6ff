using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class CheckoutMethodDal : DBBase
    {
        public CheckoutMethodDal() { }

        public CheckoutMethodDal(SqlHelpers sh) : base(sh) { }

        public DataSet BankCardPayment(CheckoutMethod checkoutmethod)
        {
            throw new NotImplementedException();
        }

        public DataSet CashPayment(CheckoutMethod checkoutmethod)
        {
            throw new NotImplementedException();
        }

        public decimal CheckOut(CheckoutMethod checkmethod)
        {
            throw new NotImplementedException();
        }

        public DataSet GroupPurchasePayment(CheckoutMethod checkoutmethod)
        {
            throw new NotImplementedException();
        }

        public string JudgeOrdersConsumption(CheckoutMethod checkmethod)
        {
            throw new NotImplementedException();
        }

        public DataSet MSCardPayment(CheckoutMethod checkoutmethod)
        {
            throw new NotImplementedException();
        }

        public bool ModifyOrders(CheckoutMethod checkmethod)
        {
            throw new NotImplementedException();
        }

        public bool Singlestep(CheckoutMethod checkmethod)
        {
            throw new NotImplementedException();
        }

        public DataSet VoucherPayment(CheckoutMethod checkoutmethod)
        {
            throw new NotImplementedException();
        }
    }
}
