/*
 * Holds a bill id, a dish id and name, an amount and money, a user name and a time.
 */
using System;

namespace CashRegister.Common
{
    public class CDeleteBillItem
    {
        public int dbId { get; set; }
        public string obId { get; set; }
        public int msId { get; set; }
        public string msName { get; set; }
        public int msAmount { get; set; }
        public decimal msMoney { get; set; }
        public string uName { get; set; }
        public DateTime dTime { get; set; }
    }
}
