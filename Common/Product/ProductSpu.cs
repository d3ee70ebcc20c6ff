/*
 * A dish as the menus table holds it, with optional class and store ids.
 */
namespace CashRegister.Common.Product
{
    public class ProductSpu
    {
        public int msId { get; set; }
        public string msName { get; set; }
        public string msSpell { get; set; }
        public int? mtId { get; set; }
        public string mtName { get; set; }
        public int? stId { get; set; }
        public decimal msPrice { get; set; }
        public string msUnit { get; set; }
        /// <summary>
        /// Deleting a bill line adds its amount back here and takes the same amount off msSales.
        /// </summary>
        public decimal msStock { get; set; }
        public decimal msSales { get; set; }
        public string msRemark { get; set; }
        public decimal msAmount { get; set; }
    }
}
