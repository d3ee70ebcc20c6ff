namespace CashRegister.Common
{
    /// <summary>The member as the member-rules screen (MembersControl) names it.</summary>
    public class Members : CMembers
    {
    }
}
