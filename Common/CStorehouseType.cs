/*
 * Names a stId, the optional store key of depot rows.
 */
namespace CashRegister.Common
{
    public class CStorehouseType
    {
        public int stId { get; set; }
        public string stName { get; set; }
    }
}
