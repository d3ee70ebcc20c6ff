/*
 * A stock record keyed by the string sId, with optional fsId and eId, a date, money and a remark.
 */
using System;

namespace CashRegister.Common
{
    public class CStock
    {
        public string sId { get; set; }
        public int? fsId { get; set; }
        public int? eId { get; set; }
        public DateTime sDate { get; set; }
        public decimal sMoney { get; set; }
        public string sRemark { get; set; }
    }
}
