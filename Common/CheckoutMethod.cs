namespace CashRegister.Common
{
    /// <summary>What the checkout screen hands to a payment, the checkout or a bill change.</summary>
    public class CheckoutMethod
    {
        /// <summary>the bill (openbills.obid)</summary>
        public string obId { get; set; }
        /// <summary>amount of this payment; for CheckOut the cash handed over by the client</summary>
        public decimal Money { get; set; }
        /// <summary>member card number (member card payment, ModifyOrders)</summary>
        public string mCardNum { get; set; }
        /// <summary>bill discount, e.g. 0.9; 0 = leave as it is</summary>
        public float Discount { get; set; }
        /// <summary>number of people; null = leave as it is</summary>
        public int? obPeople { get; set; }
        /// <summary>bill remark; null = leave as it is</summary>
        public string obRemark { get; set; }
        /// <summary>member id (ModifyOrders); null = leave as it is</summary>
        public string mId { get; set; }
        /// <summary>cashier</summary>
        public string uName { get; set; }
    }
}
