/*
 * Holds an id, a name, its fsSpell text, a contact name and phone, an address and a remark.
 */
namespace CashRegister.Common
{
    public class CFillShops
    {
        public int fsId { get; set; }
        public string fsName { get; set; }
        public string fsSpell { get; set; }
        public string fsLinkman { get; set; }
        public string fsLinkphone { get; set; }
        public string fsAddress { get; set; }
        public string fsRemark { get; set; }
    }
}
