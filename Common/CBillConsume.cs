/*
 * One dish line of a bill: DBBillConsume stores msMoney as msPrice times msAmount and, when msTime
 * is unset, the current time.
 */
using System;

namespace CashRegister.Common
{
    public class CBillConsume
    {
        public int bcId { get; set; }
        public string obId { get; set; }
        public int msId { get; set; }
        public string msName { get; set; }
        public decimal msPrice { get; set; }
        public int msAmount { get; set; }
        public decimal msMoney { get; set; }
        public DateTime msTime { get; set; }
        public string bcRemark { get; set; }
    }
}
