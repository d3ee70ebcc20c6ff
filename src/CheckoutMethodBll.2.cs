/*
 * Forwards payment, checkout and order-edit calls one to one to a CheckoutMethodDal that is
 * created together with each instance. The same data object serves every call on that instance,
 * and results come back unchanged as DataSet, decimal, bool or string.
 */
using Common;
using DA;
using System.Data;

namespace BLL
{
     public class CheckoutMethodBll
    {
        private string sql;
        private SqlHelpers sqlh;
                 
        private COpenBills copenbills = new COpenBills();
        private CheckoutMethod checkoutmethod = new CheckoutMethod();
        /// <summary>
        /// Created once per CheckoutMethodBll and used by every method below.
        /// </summary>
        CheckoutMethodDal checkoutmethodDal = new CheckoutMethodDal();
        
        //调用数据访问层中的方法
        public DataSet CashPayment(CheckoutMethod checkoutmethod)
        {
            // The parameter named checkoutmethod hides the field of the same name, so the
            // argument, not the field, is passed on.
            return checkoutmethodDal.CashPayment(checkoutmethod);
        }
        //会员卡数据访问层中的方法
        public DataSet MSCardPayment(CheckoutMethod checkoutmethod)
        {
            return checkoutmethodDal.MSCardPayment(checkoutmethod);
        }
        //银行卡数据访问层中的方法
        public DataSet BankCardPayment(CheckoutMethod checkoutmethod)
        {
            return checkoutmethodDal.BankCardPayment(checkoutmethod);
        }
        //代表抵用券数据访问层中的方法
        public DataSet VoucherPayment(CheckoutMethod checkoutmethod)
        {
            return checkoutmethodDal.VoucherPayment(checkoutmethod);
        }
        //团购券数据访问层中的方法
        public DataSet GroupPurchasePayment(CheckoutMethod checkoutmethod)
        {
            return checkoutmethodDal.GroupPurchasePayment(checkoutmethod);
        }
        //结账数据访问层中的方法
        public decimal CheckOut(CheckoutMethod checkmethod)
        {
            // The decimal result comes straight from CheckoutMethodDal.CheckOut.
            return checkoutmethodDal.CheckOut(checkmethod);
        }
        //单品优惠数据访问层中的方法
        public bool Singlestep(CheckoutMethod checkmethod)
        {
            return checkoutmethodDal.Singlestep(checkmethod);
        }
        //订单修改数据访问层中的方法
        public bool ModifyOrders(CheckoutMethod checkmethod)
        {
            // Returns the data layer's flag; this method makes no check of its own on the order.
            return checkoutmethodDal.ModifyOrders(checkmethod);
        }
        //判断订单消费金额是否已经为0
        public string JudgeOrdersConsumption(CheckoutMethod checkmethod)
        {
            // The zero-consumption answer is a string, encoded however JudgeOrdersConsumption
            // chooses.
            return checkoutmethodDal.JudgeOrdersConsumption(checkmethod);
        }
    }
}
