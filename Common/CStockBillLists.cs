/*
 * Lines of the stock record sId, each with a dish id and name, a decimal quantity, a price and
 * money.
 */
namespace CashRegister.Common
{
    public class CStockBillLists
    {
        public int sblId { get; set; }
        public string sId { get; set; }
        public int msId { get; set; }
        public string msName { get; set; }
        public decimal sblQty { get; set; }
        public decimal sblPrice { get; set; }
        public decimal sblMoney { get; set; }
    }
}
