/*
 * A recipe row joined with its dish name and product name, as the DBBom queries return it.
 */
namespace CashRegister.Common
{
    public class CBom
    {
        public string bomId { get; set; }
        public int msId { get; set; }
        public string msName { get; set; }
        public int productId { get; set; }
        public string productName { get; set; }
        public decimal qty { get; set; }
    }
}
