/*
 * A product type with an optional StoreID, whose name StoreName carries alongside, and the
 * creating user's id and time.
 */
using System;

namespace CashRegister.Common
{
    public class CProductType
    {
        public int ProductTypeID { get; set; }
        public string ProductTypeName { get; set; }
        public string Comments { get; set; }
        public int? StoreID { get; set; }
        public string CreateUserID { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string StoreName { get; set; }
    }
}
