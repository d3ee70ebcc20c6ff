/*
 * A day's account: T_Account_date_Insert defaults an unset accDate to today and, when accMoney and
 * accBills are both 0, counts that day's checked-out bills.
 */
using System;

namespace CashRegister.Common
{
    public class CTaccount_date
    {
        public int id { get; set; }
        public DateTime accDate { get; set; }
        public decimal accMoney { get; set; }
        public int accBills { get; set; }
        public string uName { get; set; }
        public DateTime accTime { get; set; }
    }
}
