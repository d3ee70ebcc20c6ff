/*
 * The bare depot row: qty is the stock in store, and an unset inDate becomes the current time on
 * insert and update.
 */
using System;

namespace CashRegister.Common
{
    public class CDepotStandard
    {
        public int orderId { get; set; }
        public int productId { get; set; }
        public int? stId { get; set; }
        public int qty { get; set; }
        public int qty22 { get; set; }
        public decimal price { get; set; }
        public DateTime inDate { get; set; }
    }
}
