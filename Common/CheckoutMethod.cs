namespace CashRegister.Common
{
    public class CheckoutMethod
    {
        public string obId { get; set; }
        public decimal Money { get; set; }
        public string mCardNum { get; set; }
        public float Discount { get; set; }
    }
}
