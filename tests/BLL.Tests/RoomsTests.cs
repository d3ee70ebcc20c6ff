/*
 * Checks room types, rooms, opening a bill on a room, changing rooms and reservations against the
 * database. Rows are created in dependency order: a type, then rooms that refer to it, then bills
 * that name a room. Several tests force a later step of a multi-row write to fail, then read the
 * earlier rows back to check that the whole write rolled back. Room state reads 1 while a bill is
 * open, 2 while a room is reserved, and 0 after it is released.
 */
using System;
using System.Data;
using System.Linq;
using CashRegister.Common;
using Xunit;

namespace BLL.Tests
{
    public class RoomsTests : DbTest
    {
        /// <summary>
        /// Inserts a type and returns its id from a lookup by name, which gives 0 for an unknown
        /// name.
        /// </summary>
        private static int NewType(string name)
        {
            BLLRoomsType.BLLRoomsTypInsert(new CRoomType { rtName = name });
            return BLLRoomsType.BLLRoomsTypeQueryID(name);
        }

        private static void NewRoom(string name, int rtId)
        {
            // The second rtId is the type whose room count is adjusted by the last argument. Here
            // the adjustment is 1, so two NewRoom calls make rtAmount 2.
            BLLRooms.BLLRoomsInsert(new CRooms { rName = name, rtId = rtId, rSeats = 4 }, rtId, 1);
        }

        private static CRoomType Type(int rtId) => BLLRoomsType.BllRoomsTypeQuery().Single(t => t.rtId == rtId);
        private static CRooms Room(string name) => BLLRooms.BLLRoomsName().Single(r => r.rName == name);

        private static void Open(string room, string obId)
        {
            // The bill row and the room update are written in one call. The room gets state 1, the
            // bill id and the open time.
            BLLOpenBills.BLLOpenBillsInsertRoomsUpdate(new COpenBills { obId = obId, rId = Room(room).rId, obPeople = 3 },
                new CRooms { rName = room, rState = 1, rObId = obId, rTime = DateTime.Now });
        }

        [Fact]
        public void RoomTypesAreListedFoundUpdatedAndDeleted()
        {
            int id = NewType("大厅");
            // Returns 1 or 0 depending on whether a type with that name exists.
            Assert.Equal(1, BLLRoomsType.BLLRoomsTypeQueryRooms("大厅"));
            Assert.Equal(0, BLLRoomsType.BLLRoomsTypeQueryRooms("包厢"));
            Assert.Equal(0, BLLRoomsType.BLLRoomsTypeQueryID("包厢"));
            BLLRoomsType.BLLRoomsTypeUPdate(new CRoomType { rtId = id, rtName = "包厢", rtRemark = "r" });
            Assert.Equal("包厢", Type(id).rtName);
            BLLRoomsType.BLLRoomsTypeDelete(id);
            Assert.Empty(BLLRoomsType.BllRoomsTypeQuery());
        }

        [Fact]
        public void AmountCodesMoveRoomsAndUseCounts()
        {
            int id = NewType("大厅");
            NewRoom("A1", id);
            NewRoom("A2", id);
            Assert.Equal(2, Type(id).rtAmount);
            BLLRoomsType.BLLRoomsTypeUpdateAmount(id, 0);
            BLLRoomsType.BLLRoomsTypeUpdateAmount(id, 0);
            // Trace from rtUsing 0: code 0 twice, then code 2, leaves 1, which fits 0 adding one
            // in use and 2 taking one away.
            BLLRoomsType.BLLRoomsTypeUpdateAmount(id, 2);
            Assert.Equal(1, Type(id).rtUsing);
            // Code 9 then leaves rtUsing at 0. Code 7 and an unknown type id both throw.
            BLLRoomsType.BLLRoomsTypeUpdateAmount(id, 9);
            Assert.Equal(0, Type(id).rtUsing);
            Assert.ThrowsAny<Exception>(() => BLLRoomsType.BLLRoomsTypeUpdateAmount(id, 7));
            Assert.ThrowsAny<Exception>(() => BLLRoomsType.BLLRoomsTypeUpdateAmount(id + 99, 0));
            // A delete with -1 lowers the type's rtAmount from 2 to 1 along with removing the
            // room.
            BLLRooms.BLLRoomsDelete(Room("A2").rId, id, -1);
            Assert.Equal(1, Type(id).rtAmount);
            Assert.Equal(new[] { "A1" }, BLLRooms.BLLRoomsName().Select(r => r.rName));
        }

        [Fact]
        public void RoomWritesRollBackTogether()
        {
            int id = NewType("大厅");
            NewRoom("A1", id);
            // second write fails: type id unknown
            Assert.ThrowsAny<Exception>(() => BLLRooms.BLLRoomsInsert(new CRooms { rName = "A2", rtId = id }, id + 99, 1));
            // first write fails: duplicate name
            Assert.ThrowsAny<Exception>(() => BLLRooms.BLLRoomsInsert(new CRooms { rName = "A1", rtId = id }, id, 1));
            // unknown room: nothing deleted, amount unchanged
            Assert.ThrowsAny<Exception>(() => BLLRooms.BLLRoomsDelete(999, id, -1));
            // After all three failures there is still one room and an amount of 1. So each room
            // write and its amount change stay or roll back together.
            Assert.Single(BLLRooms.BLLRoomsName());
            Assert.Equal(1, Type(id).rtAmount);
        }

        [Fact]
        public void RoomsAreQueriedByTypeStateAndName()
        {
            int a = NewType("大厅"), b = NewType("包厢");
            NewRoom("A1", a);
            NewRoom("A2", a);
            NewRoom("B1", b);
            // The state is passed as text; A2 becomes 1 while A1 and B1 stay at 0.
            BLLRooms.BLLUpdateRooms("1", "A2");
            // 0 for the type and -1 for the state each mean no filter. So (0,-1) lists all 3,
            // while (a,0) lists only A1 because A2 is now 1.
            Assert.Equal(3, BLLRooms.BLLQueryRooms(0, -1).Count);
            Assert.Equal(new[] { "A1", "A2" }, BLLRooms.BLLQueryRooms(a, -1).Select(r => r.rName));
            Assert.Equal(new[] { "A1" }, BLLRooms.BLLQueryRooms(a, 0).Select(r => r.rName));
            Assert.Equal(new[] { "A2" }, BLLRooms.BLLQueryRooms(0, 1).Select(r => r.rName));
            // There are two rooms in state 0, A1 and B1, and BLLRoomsZY lists exactly those.
            Assert.Equal(2, BLLRooms.BLLQueryNumRooms(0));
            Assert.Equal(new[] { "A1", "B1" }, BLLRooms.BLLRoomsZY().Select(r => r.rName));
            // The name search returns each room with its type name joined in.
            Assert.Equal(new[] { "A1", "A2" }, BLLRooms.BLLRoomsMH("A").Select(r => r.rName));
            Assert.Equal("包厢", BLLRooms.BLLRoomsMH("B").Single().rtName);
            Assert.NotNull(Room("A2").rTime);

            CRooms r1 = Room("A1");
            BLLRooms.BLLRoomsUpdate(new CRooms { rId = r1.rId, rName = "A9", rtId = b, rSeats = 8 });
            Assert.Equal(8, BLLRooms.BLLQueryRooms(b, 0).Single(r => r.rName == "A9").rSeats);

            CRoomType main = BLLZhuJieMian.BllQueryzhu().Single(t => t.rtId == a);
            // Type a now holds only A2, because A1 moved to b, and A2 is occupied. That gives 1
            // room, 1 in use and 0 free.
            Assert.Equal((1, 1, 0), (main.rtAmount, main.rtUsing, main.rtFree));
        }

        [Fact]
        public void OpenRoomShowsItsBillAndChangeRoomMovesIt()
        {
            int a = NewType("大厅");
            NewRoom("A1", a);
            NewRoom("A2", a);
            Open("A1", "ZD202401010001");
            // Fixed values are set with direct SQL so the text outputs below can be compared
            // exactly.
            new DA.SqlHelpers().ExecuteNonQuery("update openbills set obchange = 5.5, obtime = '2024-01-01 12:30:00'");

            Assert.Equal("ZD202401010001", BLLRooms.BLLRoomsTNameFHID("A1"));
            // The open time comes back as text in year-month-day hour:minute:second form.
            Assert.Equal("2024-01-01 12:30:00", BLLRooms.BLLRoomsKaiDangTime("A1"));
            // The change amount is returned as text with two decimals, so 5.5 becomes "5.50".
            Assert.Equal("5.50", BLLRooms.BLLRoomsFangHuiMoney("ZD202401010001"));
            DataTable sy = BLLRooms.BLLRoomsSY().Tables[0];
            Assert.Equal("ZD202401010001", sy.Rows.Cast<DataRow>().Single()["robid"]);

            // change room: A2 takes the bill and a line, in one transaction
            BLLRooms.BLLRoomsRoomsType(new CRooms { rName = "A2", rState = 1, rObId = "ZD202401010001", rTime = DateTime.Now },
                new CBillConsume { obId = "ZD202401010001", msId = BLLMenus.BLLMenusInsert(new CashRegister.Common.Product.ProductSpu { msName = "茶", msPrice = 2 }), msName = "茶", msPrice = 2, msAmount = 3 });
            DataTable mx = BLLRooms.BLLRoomsGetKaiDangMingXi("A2").Tables[0];
            // msmoney is price times amount: 2 × 3 = 6.
            Assert.Equal(6m, mx.Rows.Cast<DataRow>().Single()["msmoney"]);
            Assert.Equal("A2", BLLOpenBills.DBOpenBillsGetById("ZD202401010001").Tables[0].Rows[0]["rname"]);
            // Releasing the old room is a separate call. After it, A1 has no bill id and no lines.
            BLLRooms.BLLUpdateRooms("0", "A1");
            Assert.Null(BLLRooms.BLLRoomsTNameFHID("A1"));
            Assert.Empty(BLLRooms.BLLRoomsGetKaiDangMingXi("A1").Tables[0].Rows);

            // failing line (no bill id) keeps the room change from staying
            Assert.ThrowsAny<Exception>(() => BLLRooms.BLLRoomsRoomsType(
                new CRooms { rName = "A1", rState = 1, rObId = "ZD202401010001" }, new CBillConsume { msId = 1 }));
            // A1 is still at 0 after the failure, so the room update was rolled back together with
            // the bad line.
            Assert.Equal(0, Room("A1").rState);
        }

        [Fact]
        public void ReservationsMarkAndFreeTheTable()
        {
            int a = NewType("大厅");
            NewRoom("A1", a);
            NewRoom("A2", a);
            NewRoom("A3", a);
            Open("A2", "ZD202401010001");
            BLLDestines.BLLDestinesInsert(new CDestines { tName = "A1", cName = "张三", cPhone = "139", dTime = DateTime.Now, dPeople = 4 });
            BLLDestines.BLLDestinesInsert(new CDestines { tName = "A2", cName = "李四" });
            // A reservation on a free table sets state 2, while an occupied table keeps state 1.
            Assert.Equal(2, Room("A1").rState);
            Assert.Equal(1, Room("A2").rState); // an occupied table stays occupied

            Assert.Equal(2, BLLDestines.BLLDestinesQuery().Count);
            CDestines d = BLLDestines.DBDestinesNameQuery("张").Single();
            Assert.Equal("A1", d.tName);
            d.cPhone = "138";
            // Updating with the same table keeps A1 at 2. Moving the reservation to A3 sets A1
            // back to 0 and A3 to 2.
            BLLDestines.BLLDestinesUpdate(d, d.dId);
            Assert.Equal("138", BLLDestines.DBDestinesIDQuery("A1").Single().cPhone);
            Assert.Equal(2, Room("A1").rState);
            d.tName = "A3";
            BLLDestines.BLLDestinesUpdate(d, d.dId);
            Assert.Equal((0, 2), (Room("A1").rState, Room("A3").rState));
            d.tName = "A1";
            BLLDestines.BLLDestinesUpdate(d, d.dId);

            // Deleting is by table name. A1 returns to 0, and A2 stays at 1 because it was
            // occupied before it was reserved.
            BLLDestines.BLLDestinesDelete("A1");
            BLLDestines.BLLDestinesDelete("A2");
            Assert.Empty(BLLDestines.BLLDestinesQuery());
            Assert.Equal(0, Room("A1").rState);
            Assert.Equal(1, Room("A2").rState);
        }
    }
}
