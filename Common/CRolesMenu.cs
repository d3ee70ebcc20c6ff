/*
 * Links one role id to one mId; a role with several needs several rows.
 */
namespace CashRegister.Common
{
    public class CRolesMenu
    {
        public int rId { get; set; }
        public int mId { get; set; }
    }
}
