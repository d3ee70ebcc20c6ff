/*
 * A member grade with a float discount and a point count; MemberGrade subclasses it.
 */
namespace CashRegister.Common
{
    public class CMemberGrade
    {
        public int mgId { get; set; }
        public string mgName { get; set; }
        public float mgDiscount { get; set; }
        public int mgPoint { get; set; }
    }
}
