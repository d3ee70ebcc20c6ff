using System.Data;
namespace BLL
{
	public class CheckoutMethodBll
	{
		private DA.CheckoutMethodDal checkoutmethodDal = new DA.CheckoutMethodDal();
		/// <summary>
		/// 现金支付
		/// </summary>
		/// <param name="checkoutmethod"></param>
		/// <returns></returns>
		public DataSet CashPayment(CashRegister.Common.CheckoutMethod checkoutmethod)
		{
            
            return this.checkoutmethodDal.CashPayment(checkoutmethod);
		}
		/// <summary>
		/// 会员卡消费
		/// </summary>
		/// <param name="checkoutmethod"></param>
		/// <returns></returns>
		public DataSet MSCardPayment(CashRegister.Common.CheckoutMethod checkoutmethod)
		{
            return this.checkoutmethodDal.MSCardPayment(checkoutmethod);
		}
		/// <summary>
		/// 银联卡消费
		/// </summary>
		/// <param name="checkoutmethod"></param>
		/// <returns></returns>
		public DataSet BankCardPayment(CashRegister.Common.CheckoutMethod checkoutmethod)
		{
            return this.checkoutmethodDal.BankCardPayment(checkoutmethod);
		}
		/// <summary>
		/// 压金券支付
		/// </summary>
		/// <param name="checkoutmethod"></param>
		/// <returns></returns>
		public DataSet VoucherPayment(CashRegister.Common.CheckoutMethod checkoutmethod)
		{
            return this.checkoutmethodDal.VoucherPayment(checkoutmethod);
		}
		/// <summary>
		/// 团购支付
		/// </summary>
		/// <param name="checkoutmethod"></param>
		/// <returns></returns>
		public DataSet GroupPurchasePayment(CashRegister.Common.CheckoutMethod checkoutmethod)
		{
            return this.checkoutmethodDal.GroupPurchasePayment(checkoutmethod);
		}
		/// <summary>
		/// 结账
		/// </summary>
		/// <param name="checkmethod"></param>
		/// <returns></returns>
		public decimal CheckOut(CashRegister.Common.CheckoutMethod checkmethod)
		{
            return this.checkoutmethodDal.CheckOut(checkmethod);
		}
		/// <summary>
		/// 修改订单开台信息表
		/// </summary>
		/// <returns></returns>
		public bool Singlestep(CashRegister.Common.CheckoutMethod checkmethod)
		{
            return this.checkoutmethodDal.Singlestep(checkmethod);
		}
		/// <summary>
		/// 修改订单印表
		/// </summary>
		/// <returns></returns>
		public bool ModifyOrders(CashRegister.Common.CheckoutMethod checkmethod)
		{
            return this.checkoutmethodDal.ModifyOrders(checkmethod);
		}
		/// <summary>
		/// 根据开台编号判断订单是否已全部建完
		/// </summary>
		/// <param name="checkmethod"></param>
		/// <returns></returns>
		public string JudgeOrdersConsumption(CashRegister.Common.CheckoutMethod checkmethod)
		{
            return this.checkoutmethodDal.JudgeOrdersConsumption(checkmethod);
		}
	}
}
