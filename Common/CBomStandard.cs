/*
 * The bare recipe row; DBBomInsert gives it a new GUID when bomId is null or empty.
 */
namespace CashRegister.Common
{
    public class CBomStandard
    {
        public string bomId { get; set; }
        public int msId { get; set; }
        public int productId { get; set; }
        public decimal qty { get; set; }
    }
}
