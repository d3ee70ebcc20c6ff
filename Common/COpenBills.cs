/*
 * A bill as the openbills table holds it; CheckoutMethodDal reads and writes these columns.
 */
using System;

namespace CashRegister.Common
{
    public class COpenBills
    {
        public string obId { get; set; }
        public int? rId { get; set; }
        public string rName { get; set; }
        public string obType { get; set; }
        public int obPeople { get; set; }
        public DateTime obTime { get; set; }
        public DateTime? obEndTime { get; set; }
        /// <summary>
        /// 0 while the bill is open, 1 once checked out; payments and changes throw for any state
        /// other than 0.
        /// </summary>
        public int obState { get; set; }
        public decimal obMoney { get; set; }
        public float obDiscount { get; set; }
        /// <summary>
        /// obMoney times obDiscount rounded to 2 decimals, e.g. 100 at 0.9 gives 90.00; what is
        /// left to pay is this minus the six paid columns obRealPay to obTuanGou.
        /// </summary>
        public decimal obPayMoney { get; set; }
        public decimal obRealPay { get; set; }
        public decimal obBankPay { get; set; }
        public decimal obCardPay { get; set; }
        public decimal obPointPay { get; set; }
        public decimal obCanJuan { get; set; }
        public decimal obTuanGou { get; set; }
        public decimal obClientPay { get; set; }
        /// <summary>
        /// Cash handed over minus the cash kept, added up over the bill's cash payments and its
        /// checkout.
        /// </summary>
        public decimal obChange { get; set; }
        public string mId { get; set; }
        public string uName { get; set; }
        public int obFlag { get; set; }
        public string obRemark { get; set; }
    }
}
