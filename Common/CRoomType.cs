/*
 * A room type with the counts rtAmount, rtUsing and rtFree and a remark.
 */
namespace CashRegister.Common
{
    public class CRoomType
    {
        public int rtId { get; set; }
        public string rtName { get; set; }
        public int rtAmount { get; set; }
        public int rtUsing { get; set; }
        public string rtRemark { get; set; }
        public int rtFree { get; set; }
    }
}
