/*
 * A room: CheckOut resets rState to 0 and clears rObId and rTime for the room whose rObId is the
 * closed bill.
 */
using System;

namespace CashRegister.Common
{
    public class CRooms
    {
        public int rId { get; set; }
        public string rName { get; set; }
        public int rtId { get; set; }
        public string rtName { get; set; }
        public int rState { get; set; }
        public int rSeats { get; set; }
        public string rObId { get; set; }
        public DateTime? rTime { get; set; }
    }
}
