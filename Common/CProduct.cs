/*
 * A product with an optional type id, a unit and a price; recipe and depot rows join on its id.
 */
namespace CashRegister.Common
{
    public class CProduct
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int? ProductTypeID { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
    }
}
