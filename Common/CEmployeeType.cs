/*
 * Pairs an employee type id with its name.
 */
namespace CashRegister.Common
{
    public class CEmployeeType
    {
        public int etId { get; set; }
        public string etName { get; set; }
    }
}
