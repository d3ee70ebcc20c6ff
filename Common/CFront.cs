/*
 * A dish line keyed by the string qtId instead of a bill id, with price, amount, money and time as
 * in CBillConsume.
 */
using System;

namespace CashRegister.Common
{
    public class CFront
    {
        public int fId { get; set; }
        public string qtId { get; set; }
        public int msId { get; set; }
        public string msName { get; set; }
        public decimal msPrice { get; set; }
        public int msAmount { get; set; }
        public decimal msMoney { get; set; }
        public DateTime fTime { get; set; }
    }
}
