namespace CashRegister.Common
{
    public class CMenusAttr
    {
        public int maId { get; set; }
        public int msId { get; set; }
        public string maName { get; set; }
        public decimal maPrice { get; set; }
    }
}
