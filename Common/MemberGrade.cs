namespace CashRegister.Common
{
    /// <summary>The member grade as the member-rules screen (MembersControl) names it.</summary>
    public class MemberGrade : CMemberGrade
    {
    }
}
