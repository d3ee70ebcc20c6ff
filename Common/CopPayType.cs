/*
 * One payment of a bill; ptId is 1 cash, 2 bank card, 3 member card, 4 voucher, 5 group purchase
 * or 6 points, and opMoney is the part kept.
 */
using System;

namespace CashRegister.Common
{
    public class CopPayType
    {
        public int opId { get; set; }
        public string obId { get; set; }
        public int ptId { get; set; }
        public string ptName { get; set; }
        public decimal opMoney { get; set; }
        public DateTime opTime { get; set; }
    }
}
