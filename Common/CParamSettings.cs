/*
 * Shop settings: name, address and phone, plus the decimal psTkf and the flag psKc.
 */
namespace CashRegister.Common
{
    public class CParamSettings
    {
        public int psId { get; set; }
        public string psShopName { get; set; }
        public string psAddress { get; set; }
        public string psPhone { get; set; }
        public decimal psTkf { get; set; }
        public bool psKc { get; set; }
    }
}
