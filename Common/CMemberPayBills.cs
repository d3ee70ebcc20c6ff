/*
 * A member money record: the member's string mId, an amount, a second amount mpbGive, a time and a
 * user name.
 */
using System;

namespace CashRegister.Common
{
    public class CMemberPayBills
    {
        public int mpbId { get; set; }
        public string mId { get; set; }
        public decimal mpbMoney { get; set; }
        public decimal mpbGive { get; set; }
        public DateTime mpbTime { get; set; }
        public string uName { get; set; }
    }
}
