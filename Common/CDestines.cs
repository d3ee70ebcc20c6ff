/*
 * Holds a table name, a client name and phone, an optional time, a head count and a remark.
 */
using System;

namespace CashRegister.Common
{
    public class CDestines
    {
        public int dId { get; set; }
        public string tName { get; set; }
        public string cName { get; set; }
        public string cPhone { get; set; }
        public DateTime? dTime { get; set; }
        public int dPeople { get; set; }
        public string dRemark { get; set; }
    }
}
