/*
 * Runs the bill side of the BLL against a freshly rebuilt database: opening a table, ordering and
 * removing dish lines, counter sales, and the day reports before and after a day is closed. Small
 * helpers create rooms, dishes with stock 10 and order lines, and read stock and bill totals
 * straight from the tables, so each assertion checks the stored effect of a BLL call. Paid writes
 * checked-out bills directly so the reports get known inputs. Later assertions in a test depend on
 * the totals left by earlier steps.
 */
using System;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;
using Xunit;

namespace BLL.Tests
{
    public class BillsTests : DbTest
    {
        /// <summary>
        /// Reads a dish's stock straight from the menus table, cast to decimal to compare with the
        /// decimal literals below.
        /// </summary>
        private static decimal Stock(int msId) => (decimal)Scalar("select msstock from menus where msid = $1", msId);
        /// <summary>
        /// Bill total as stored: obmoney from the first row of the bill's first table, which order
        /// and delete calls keep updated.
        /// </summary>
        private static decimal ObMoney(string ob) => (decimal)BLLOpenBills.DBOpenBillsGetById(ob).Tables[0].Rows[0]["obmoney"];
        /// <summary>
        /// Every test dish starts with stock 10, so stock checks below are 10 minus what is still
        /// ordered.
        /// </summary>
        private static int Dish(string name, decimal price) => BLLMenus.BLLMenusInsert(new ProductSpu { msName = name, msPrice = price, msStock = 10 });

        /// <summary>
        /// Adds one bill line and, through the ProductSpu with the same id and amount, takes that
        /// amount off the dish's stock; the line name is "d" plus the id.
        /// </summary>
        private static void Order(string ob, int msId, decimal price, int n) =>
            BLLBillConsume.BLLBillConsumeInsertList(new CBillConsume { obId = ob, msId = msId, msName = "d" + msId, msPrice = price, msAmount = n }, new ProductSpu { msId = msId, msAmount = n });

        /// <summary>
        /// Each room gets its own type named "T" plus the room name, whose id is looked up by that
        /// name; the room id is read back by name too, so names stay distinct within a test.
        /// </summary>
        private static int Room(string name)
        {
            BLLRoomsType.BLLRoomsTypInsert(new CRoomType { rtName = "T" + name });
            int rtId = BLLRoomsType.BLLRoomsTypeQueryID("T" + name);
            BLLRooms.BLLRoomsInsert(new CRooms { rName = name, rtId = rtId }, rtId, 1);
            return (int)Scalar("select rid from rooms where rname = $1", name);
        }

        [Fact]
        public void OpenTableOrderDeleteLinesAndRollback()
        {
            // A1 takes the bill; A2 stays free to check the failed open further down.
            int rid = Room("A1"), rid2 = Room("A2");
            string ob = BLLBillConsume.BLLBillConsumeGetZdId();
            // On an empty database the first bill id is ZD, today as yyyyMMdd, then 0001.
            Assert.Equal("ZD" + DateTime.Now.ToString("yyyyMMdd") + "0001", ob);
            // One call inserts the bill and marks room rid occupied: rstate 1, robid set to the
            // bill.
            BLLOpenBills.BLLOpenBillsInsertRoomsUpdate(new COpenBills { obId = ob, rId = rid, obPeople = 2 }, new CRooms { rId = rid, rState = 1, rObId = ob, rTime = DateTime.Now });
            Assert.Equal(1, Scalar("select rstate from rooms where robid = $1", ob));
            Assert.EndsWith("0002", BLLBillConsume.BLLBillConsumeGetZdId());
            Assert.Single(BLLOpenBills.BLLOpenBillsQuery());

            int a = Dish("A", 30), b = Dish("B", 20);
            Order(ob, a, 30, 2);
            Order(ob, b, 20, 3);
            // 2 × 30 + 3 × 20 = 120, and dish A's stock is 10 - 2 = 8.
            Assert.Equal(120m, ObMoney(ob));
            Assert.Equal(8m, Stock(a));
            Assert.Equal(2, BLLOpenBills.BLLOpenBillsRoomsBillList(ob).Tables[0].Rows.Count);

            // delete the A line: stock back, money off
            DataRow line = BLLBillConsume.BLLBillConsumeIDMingXi(ob).Tables[0].Rows[0];
            // A line is addressed by bill, dish and its mstime, taken from the detail row above.
            BLLBillConsume.BLlBillConsumeRemark("少辣", ob, a, (DateTime)line["mstime"]);
            Assert.Equal("少辣", Scalar("select bcremark from billconsume where msid = $1", a));
            // Deleting A's line returns its 2 to stock (8 + 2 = 10) and takes 2 × 30 off the bill
            // (120 - 60 = 60).
            BLLBillConsume.BLLBillConsumeDeleteList(ob, a, (DateTime)line["mstime"]);
            Assert.Equal(10m, Stock(a));
            Assert.Equal(60m, ObMoney(ob));

            // take 2 of B off, recorded with the user
            Assert.Equal(0m, BLLOpenBills.DeleteBillItem(ob, b, 5, "admin"));
            // Asking for 5 of B's 3 returned 0 and, as the stock and money checks show, changed
            // nothing; taking 2 returns 2 × 20 = 40, puts them back in stock (7 + 2 = 9), lowers
            // the bill to 60 - 40 = 20 and logs the removal in deletebillitem with the user.
            Assert.Equal(40m, BLLOpenBills.DeleteBillItem(ob, b, 2, "admin"));
            Assert.Equal(9m, Stock(b));
            Assert.Equal(20m, ObMoney(ob));
            Assert.Equal(40m, Scalar("select msmoney from deletebillitem where uname = 'admin' and msamount = 2"));

            // failures roll back: a dish that doesn't exist, a bill id that already exists
            Assert.ThrowsAny<Exception>(() => Order(ob, 999, 5, 1));
            // Dish 999 doesn't exist: the order throws and the bill total stays 20.
            Assert.Equal(20m, ObMoney(ob));
            Assert.ThrowsAny<Exception>(() => BLLOpenBills.BLLOpenBillsInsertRoomsUpdate(new COpenBills { obId = ob, rId = rid2 },
                new CRooms { rId = rid2, rState = 1, rObId = ob, rTime = DateTime.Now }));
            // Room rid2 is still free (rstate 0), so the room update is undone with the failed
            // bill insert.
            Assert.Equal(0, Scalar("select rstate from rooms where rid = $1", rid2));

            // cancel frees the room and puts the open bill's lines back in stock
            Assert.True(BLLOpenBills.DBOpenBillsFlagDelete(ob));
            // The flag delete put B's remaining 1 back (9 + 1 = 10) and freed room rid.
            Assert.Equal(10m, Stock(b));
            Assert.Equal(0, Scalar("select rstate from rooms where rid = $1", rid));
            // The hard delete returns true the first time and false once the bill is gone.
            Assert.True(BLLOpenBills.BLLOpenBillsDelete(ob));
            Assert.False(BLLOpenBills.BLLOpenBillsDelete(ob));
        }

        [Fact]
        public void FrontSale()
        {
            int a = Dish("A", 12);
            // Counter sales have their own sequence in the same shape as bill ids: QT, date, 0001.
            string qt = BLLFront.BLLGetNewQT();
            Assert.Equal("QT" + DateTime.Now.ToString("yyyyMMdd") + "0001", qt);
            BLLOpenBills.BLLOpenBillsFront(new COpenBills { obId = qt, obType = "吧台" });
            // 2 × 12: stock 10 - 2 = 8, bill total 24, and the line's own msmoney is 24 as well.
            BLLFront.BLLFrontInsert(new CFront { qtId = qt, msId = a, msName = "A", msPrice = 12, msAmount = 2 }, new ProductSpu { msId = a, msAmount = 2 });
            Assert.Equal(8m, Stock(a));
            Assert.Equal(24m, ObMoney(qt));
            Assert.Equal(24m, BLLOpenBills.BLLOpenBillsFrontBillList(qt).Tables[0].Rows[0]["msmoney"]);
            Assert.EndsWith("0002", BLLFront.BLLGetNewQT());
            // A line for dish 999 with a ProductSpu pointing at the real dish A throws, and A's
            // stock stays 8, so the stock decrease is undone with the failed line.
            Assert.ThrowsAny<Exception>(() => BLLFront.BLLFrontInsert(new CFront { qtId = qt, msId = 999, msAmount = 1 }, new ProductSpu { msId = a, msAmount = 1 }));
            Assert.Equal(8m, Stock(a));
        }

        /// <summary>A checked-out bill: one line, paid by one pay type (set directly: checkout is another area).</summary>
        private static void Paid(string ob, string type, DateTime t, int msId, decimal money, int ptid, string col)
        {
            // One line below, quantity 1 at price money, makes obmoney equal money.
            BLLOpenBills.BLLOpenBillsInsert(new COpenBills { obId = ob, obType = type, obTime = t, obPeople = 2 });
            Order(ob, msId, money, 1);
            var sh = new DA.SqlHelpers();
            // Closes the bill (obstate 1) and sets obpaymoney and the column named by col to
            // obmoney; col is joined into the SQL text, so it has to be a column name.
            sh.ExecuteNonQuery("update openbills set obstate = 1, obpaymoney = obmoney, " + col + " = obmoney where obid = $1", ob);
            // Matching oppaytype row for the full amount under pay type ptid.
            sh.ExecuteNonQuery("insert into oppaytype (obid, ptid, opmoney) values ($1, $2, $3)", ob, ptid, money);
        }

        [Fact]
        public void ReportsAndDailyAccount()
        {
            DateTime d1 = new DateTime(2024, 1, 1, 12, 0, 0), d2 = d1.AddDays(1);
            int a = Dish("A", 10);
            // Day 1: 100 cash (堂食), 50 bank (吧台), 30 cash (外卖); day 2: 40 bank (外带), stamped
            // exactly at d2.
            Paid("ZD202401010001", "堂食", d1, a, 100, 1, "obrealpay");
            Paid("ZD202401010002", "吧台", d1.AddHours(2), a, 50, 2, "obbankpay");
            Paid("ZD202401010003", "外卖", d1.AddHours(3), a, 30, 1, "obrealpay");
            Paid("ZD202401020001", "外带", d2, a, 40, 2, "obbankpay");
            BLLOpenBills.BLLOpenBillsInsert(new COpenBills { obId = "ZD202401010009", obTime = d1 }); // still open: in no report

            // Day 1 cash: 100 + 30 = 130; bank: 50.
            Assert.Equal(130m, BLLOpenBills.BLLRealPay(d1));
            Assert.Equal(50m, BLLOpenBills.BLLBankPay(d1));
            Assert.Equal(50m, BLLOpenBills.BLLOpenBilTypeBaTai(d1));
            Assert.Equal(1m, BLLOpenBills.BLLOpenBilCountBaTai(d1));
            Assert.Equal(30m, BLLOpenBills.BLLOpenBilTypeWAI(d1));
            Assert.Equal(1, BLLOpenBills.BLLTakeOut(d1));
            // Three closed bills on day 1; the open bill is not counted.
            Assert.Equal(3, BLLOpenBills.GetOrderQuantityNow(d1));
            // Only one 堂食 bill exists, so the query yields one row.
            Assert.Single(BLLOpenBills.BllOpenBillQueryEat(d1.Date, d2.Date).Tables[0].Rows);
            Assert.Equal(4, BLLOpenBills.BLLOpenBillsDate(d1.Date, d2).Count);
            // 220 = 100 + 50 + 30 + 40: the bill stamped exactly at d2 is included, so the end of
            // the range counts.
            Assert.Equal(220m, BLLOpenBills.BLLPeriodSum(d1.Date, d2).Tables[0].Rows[0]["obpaymoney"]);
            // Day 1 average: (100 + 50 + 30) / 3 = 60.
            Assert.Equal(60m, BLLOpenBills.BLLBillAvgMsMoney(d1).Tables[0].Rows[0]["avgbill"]);
            DataTable pt = BLLOpenBills.BllOpenBillPayType(d1.Date, d2).Tables[0];
            // Per pay type over both days: type 1 is 100 + 30 = 130, type 2 is 50 + 40 = 90.
            Assert.Equal(130m, pt.Rows[0]["money"]);
            Assert.Equal(90m, pt.Rows[1]["money"]);
            Assert.Equal(6, BLLOpenBills.BLLOpPayType(d1.Date, d2).Tables[0].Rows.Count);
            // Dish A sold once on each of the four bills; the sum comes back as a long.
            Assert.Equal(4L, BLLOpenBills.DishesDetail(d1.Date, d2).Tables[0].Rows[0]["amount"]);
            Assert.Equal(180m, BLLMenus.BLLALLMenusTypeQueryCaipin(d1).Tables[0].Rows[0]["money"]);

            // closing day 1 moves its bills from the Acount to the History forms
            Assert.Equal(0m, BLLOpenBills.BLLRealPayAcountHistory(d1));
            // Before closing, day 1's cash sits in the Acount form only; closing returns a
            // positive id and an empty message.
            int id = BLLAccountday.T_Account_date_Insert(new CTaccount_date { accDate = d1, uName = "admin" }, out string msg);
            Assert.True(id > 0 && msg == "");
            DataTable acc = BLLAccountday.GetAccountByDate(d1, d2, out msg);
            // The account row holds day 1's total 180 and its 3 bills, without the day-2 bill.
            Assert.Equal(180m, acc.Rows[0]["accmoney"]);
            Assert.Equal(3, acc.Rows[0]["accbills"]);
            // After closing, day 1's cash and bill count are read from the History form and no
            // longer from the Acount form.
            Assert.Equal(130m, BLLOpenBills.BLLRealPayAcountHistory(d1));
            Assert.Equal(0m, BLLOpenBills.BLLRealPayAcount(d1));
            Assert.Equal(0, BLLOpenBills.GetOrderQuantityNow(d1));
            Assert.Equal(3, BLLOpenBills.GetOrderQuantityHistory(d1));
            // Day 2 was not closed, so its bank 40 is still in the Acount form.
            Assert.Equal(40m, BLLOpenBills.BLLBankPayAcount(d2));
            // For a closed day the bb list finds the bill's line and the plain list finds none.
            Assert.Single(BLLOpenBills.BLLOpenBillsRoomsBillListbb("ZD202401010001").Tables[0].Rows);
            Assert.Empty(BLLOpenBills.BLLOpenBillsRoomsBillList("ZD202401010001").Tables[0].Rows);

            // error paths: a second account for the day, an inverted range; then delete
            Assert.Equal(0, BLLAccountday.T_Account_date_Insert(new CTaccount_date { accDate = d1 }, out msg));
            // A second account for the same day returns 0 with an error message.
            Assert.NotEmpty(msg);
            // An inverted range gives an empty table and a message instead of throwing.
            Assert.Equal(0, BLLAccountday.GetAccountByDate(d2, d1, out msg).Rows.Count);
            Assert.NotEmpty(msg);
            // Deleting by id returns true once, then false.
            Assert.True(BLLAccountday.DelAccountDayByID(id, out msg));
            Assert.False(BLLAccountday.DelAccountDayByID(id, out msg));
            // With the account deleted, day 1's cash 130 reads from the Acount form again.
            Assert.Equal(130m, BLLOpenBills.BLLRealPayAcount(d1));
        }
    }
}
