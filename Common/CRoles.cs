/*
 * Pairs a role id with its name.
 */
namespace CashRegister.Common
{
    public class CRoles
    {
        public int rId { get; set; }
        public string rName { get; set; }
    }
}
