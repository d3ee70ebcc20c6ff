/*
 * A member as the members table holds it; Members subclasses it.
 */
using System;

namespace CashRegister.Common
{
    public class CMembers
    {
        public string mId { get; set; }
        public string mCardNum { get; set; }
        public string mName { get; set; }
        public string mSpell { get; set; }
        public string mSex { get; set; }
        public string mPhone { get; set; }
        public int? mgId { get; set; }
        public string mgName { get; set; }
        /// <summary>
        /// The card balance: MSCardPayment lowers it only when mState is '正常' and the balance
        /// covers the amount, finding the member by mCardNum.
        /// </summary>
        public decimal mMoney { get; set; }
        public int mPoint { get; set; }
        public string mState { get; set; }
        public DateTime? mBirthday { get; set; }
        public string mAddr1 { get; set; }
        public string mAddr2 { get; set; }
        public string mAddr3 { get; set; }
        public DateTime mTime { get; set; }
    }
}
