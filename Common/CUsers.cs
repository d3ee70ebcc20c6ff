/*
 * A login user with optional role and employee ids, two password strings and the date uPwdDate.
 */
using System;

namespace CashRegister.Common
{
    public class CUsers
    {
        public int uId { get; set; }
        public string uName { get; set; }
        public string CuPwd1 { get; set; }
        public string UnewPwd { get; set; }
        public int? rId { get; set; }
        public int? eId { get; set; }
        public DateTime uPwdDate { get; set; }
    }
}
