/*
 * A dish class with the parent class id mtParent.
 */
namespace CashRegister.Common.Product
{
    public class ProductClass
    {
        public int mtId { get; set; }
        public string mtName { get; set; }
        public int mtParent { get; set; }
    }
}
