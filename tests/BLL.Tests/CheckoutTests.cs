/*
 * Drives checkout through CheckoutMethodBll and RetreatFoodBLL on bills built by the BLL:
 * discounts, cash checkout with change, counter sales, card, bank, voucher, group and cash
 * part-payments, and returned dishes. Bill and Lines build an open bill of A 2 × 30 + B 1 × 20 =
 * 80, and Left reads the remaining due from the dataset a part-payment returns. Each part-payment
 * lowers that due, CheckOut then closes the bill and returns the change, and calls on a closed
 * bill are refused.
 */
using System;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;
using Xunit;

namespace BLL.Tests
{
    public class CheckoutTests : DbTest
    {
        /// <summary>
        /// xUnit builds a new test class instance per test, so each test has its own.
        /// </summary>
        private readonly CheckoutMethodBll co = new CheckoutMethodBll();

        /// <summary>Open bill with 2 x dish A (30) + 1 x dish B (20) = 80.</summary>
        private static string Bill(string obId)
        {
            BLLOpenBills.BLLOpenBillsInsert(new COpenBills { obId = obId, obPeople = 2 });
            return Lines(obId);
        }

        private static string Lines(string obId)
        {
            // Two new dishes with stock 10; their ids come from the insert, so each bill gets
            // fresh dishes.
            int a = BLLMenus.BLLMenusInsert(new ProductSpu { msName = "A", msPrice = 30, msStock = 10 });
            int b = BLLMenus.BLLMenusInsert(new ProductSpu { msName = "B", msPrice = 20, msStock = 10 });
            BLLBillConsume.BLLBillConsumeInsertList(new CBillConsume { obId = obId, msId = a, msName = "A", msPrice = 30, msAmount = 2 }, new ProductSpu { msId = a, msAmount = 2 });
            // 2 × 30 + 1 × 20 = 80 on the bill, with stock taken off in the same calls.
            BLLBillConsume.BLLBillConsumeInsertList(new CBillConsume { obId = obId, msId = b, msName = "B", msPrice = 20, msAmount = 1 }, new ProductSpu { msId = b, msAmount = 1 });
            return obId;
        }

        /// <summary>
        /// Remaining due from the first row a part-payment method returns.
        /// </summary>
        private static decimal Left(DataSet ds) => (decimal)ds.Tables[0].Rows[0]["leftpay"];

        [Fact]
        public void CheckOutInCashClosesBillFreesRoomAndGivesChange()
        {
            BLLRoomsType.BLLRoomsTypInsert(new CRoomType { rtName = "大厅" });
            int rtId = BLLRoomsType.BLLRoomsTypeQueryID("大厅");
            BLLRooms.BLLRoomsInsert(new CRooms { rName = "A1", rtId = rtId }, rtId, 1);
            BLLRooms.BLLRoomsInsert(new CRooms { rName = "A2", rtId = rtId }, rtId, 1);
            var free = BLLRooms.BLLRoomsZY();
            CRooms room = free[0], other = free[1];
            // The other room is opened first with its own bill, so the checkout below must free
            // only ob's room.
            BLLOpenBills.BLLOpenBillsInsertRoomsUpdate(new COpenBills { obId = "ZD202401010002", rId = other.rId, obPeople = 1 },
                new CRooms { rId = other.rId, rState = 1, rObId = "ZD202401010002", rTime = DateTime.Now });
            // Type amount action 0 after each opening and 2 after the checkout leave rtusing at 1,
            // as checked after checkout.
            BLLRoomsType.BLLRoomsTypeUpdateAmount(rtId, 0);
            string ob = "ZD202401010001";
            BLLOpenBills.BLLOpenBillsInsertRoomsUpdate(new COpenBills { obId = ob, rId = room.rId, obPeople = 2 },
                new CRooms { rId = room.rId, rState = 1, rObId = ob, rTime = DateTime.Now });
            BLLRoomsType.BLLRoomsTypeUpdateAmount(rtId, 0);
            Lines(ob);
            // Discount 0.9 on 80 gives 72.00 due; Singlestep also stores the party of 4 and the
            // remark.
            Assert.True(co.Singlestep(new CheckoutMethod { obId = ob, Discount = 0.9f, obPeople = 4, obRemark = "靠窗" }));
            Assert.Equal("72.00", co.JudgeOrdersConsumption(new CheckoutMethod { obId = ob }));

            // Cash below the due throws and leaves the bill open; 100 then gives 100 - 72 = 28
            // change.
            Assert.Throws<InvalidOperationException>(() => co.CheckOut(new CheckoutMethod { obId = ob, Money = 50 }));
            Assert.Equal(28m, co.CheckOut(new CheckoutMethod { obId = ob, Money = 100 }));

            // The bill is closed with an end time and keeps the people count set by Singlestep.
            Assert.Equal(1, Scalar("select obstate from openbills where obid = $1 and obendtime is not null and obpeople = 4", ob));
            // obmoney keeps the undiscounted 80 while obpaymoney and obrealpay hold the 72 paid in
            // cash, with 100 handed over and 28 back.
            Assert.Equal(72m, Scalar("select obrealpay from openbills where obpaymoney = 72 and obmoney = 80 and obclientpay = 100 and obchange = 28"));
            // The checked-out room is free again, with robid cleared.
            Assert.Equal(0, Scalar("select rstate from rooms where robid is null"));
            BLLRoomsType.BLLRoomsTypeUpdateAmount(rtId, 2);
            Assert.Equal(1, Scalar("select rtusing from roomtype"));
            // A closed bill has nothing due, and a second checkout is refused.
            Assert.Equal("0.00", co.JudgeOrdersConsumption(new CheckoutMethod { obId = ob }));
            Assert.Throws<InvalidOperationException>(() => co.CheckOut(new CheckoutMethod { obId = ob, Money = 100 }));
        }

        [Fact]
        public void CounterSaleIsCheckedOutForItsLines()
        {
            string qt = BLLFront.BLLGetNewQT();
            BLLOpenBills.BLLOpenBillsFront(new COpenBills { obId = qt, obType = "吧台", obTime = DateTime.Now });
            int a = BLLMenus.BLLMenusInsert(new ProductSpu { msName = "可乐", msPrice = 5, msStock = 10 });
            BLLFront.BLLFrontInsert(new CFront { qtId = qt, msId = a, msName = "可乐", msPrice = 5, msAmount = 3 }, new ProductSpu { msId = a, msAmount = 3 });
            BLLFront.BLLFrontInsert(new CFront { qtId = qt, msId = a, msName = "可乐", msPrice = 5, msAmount = 1 }, new ProductSpu { msId = a, msAmount = 1 });
            Assert.Equal("20.00", co.JudgeOrdersConsumption(new CheckoutMethod { obId = qt }));
            Assert.Equal(5m, co.CheckOut(new CheckoutMethod { obId = qt, Money = 25 }));
            Assert.Equal(20m, BLLOpenBills.BLLRealPay(DateTime.Today));
        }

        [Fact]
        public void MemberCardPaymentLowersBalanceAndIsRefusedWhenTooLow()
        {
            string ob = Bill("ZD202401010001");
            BLLMembers.BLLMemberInsert(new CMembers { mId = "HY1", mCardNum = "C1", mName = "张三", mMoney = 50 });
            var pay = new CheckoutMethod { obId = ob, Money = 60, mCardNum = "C1" };
            // A card payment above the member's balance of 50 is refused.
            Assert.Throws<InvalidOperationException>(() => co.MSCardPayment(pay));
            pay.Money = 40;
            // Paying 40 by card leaves 80 - 40 = 40 due, lowers the balance to 50 - 40 = 10 and
            // puts the member id and obcardpay 40 on the bill.
            Assert.Equal(40m, Left(co.MSCardPayment(pay)));
            Assert.Equal(10m, Scalar("select mmoney from members"));
            Assert.Equal("HY1", Scalar("select mid from openbills where obcardpay = 40"));
            // An unknown card number is refused.
            Assert.Throws<InvalidOperationException>(() => co.MSCardPayment(new CheckoutMethod { obId = ob, Money = 5, mCardNum = "none" }));

            // The 40 left is paid exactly in cash, so change is 0; the closed bill then refuses
            // further card payments.
            Assert.Equal(0m, co.CheckOut(new CheckoutMethod { obId = ob, Money = 40 }));
            Assert.Throws<InvalidOperationException>(() => co.MSCardPayment(pay));
        }

        [Fact]
        public void MixedPaymentsAreRecordedByPayType()
        {
            string ob = Bill("ZD202401010001");
            // Each part-payment of 10 lowers the due: 80 to 70, 60, then 50; a bank payment of 51
            // exceeds the 50 left and is refused.
            Assert.Equal(70m, Left(co.BankCardPayment(new CheckoutMethod { obId = ob, Money = 10 })));
            Assert.Equal(60m, Left(co.VoucherPayment(new CheckoutMethod { obId = ob, Money = 10 })));
            Assert.Equal(50m, Left(co.GroupPurchasePayment(new CheckoutMethod { obId = ob, Money = 10 })));
            Assert.Throws<InvalidOperationException>(() => co.BankCardPayment(new CheckoutMethod { obId = ob, Money = 51 }));
            // Cash 100 against 50 due leaves 0 and stores 50 change; CheckOut with no money then
            // returns that stored change.
            DataRow st = co.CashPayment(new CheckoutMethod { obId = ob, Money = 100 }).Tables[0].Rows[0];
            Assert.Equal(0m, (decimal)st["leftpay"]);
            Assert.Equal(50m, (decimal)st["obchange"]);
            Assert.Equal(50m, co.CheckOut(new CheckoutMethod { obId = ob }));

            // A pay row for another bill id, type 6, must not appear in ob's list.
            BLLopPayType.BLLOpPayTypeinsert(new CopPayType { obId = "ZD202401010002", ptId = 6, opMoney = 3 });
            DataTable list = BLLopPayType.BLLSelectPayType(ob).Tables[0];
            // Four rows for ob in the order paid: bank card first, cash last with 50, the part
            // applied to the bill rather than the 100 handed over.
            Assert.Equal(4, list.Rows.Count);
            Assert.Equal("银联卡", list.Rows[0]["ptname"]);
            Assert.Equal("现金", list.Rows[3]["ptname"]);
            Assert.Equal(50m, list.Rows[3]["opmoney"]);
            Assert.Equal("积分", BLLopPayType.BLLSelectPayType("ZD202401010002").Tables[0].Rows[0]["ptname"]);
        }

        [Fact]
        public void ModifyOrdersSetsDiscountAndMember()
        {
            string ob = Bill("ZD202401010001");
            BLLMembers.BLLMemberInsert(new CMembers { mId = "HY1", mCardNum = "C1" });
            // Discount 0.5 turns 80 into obpaymoney 40 and the card number becomes the member id
            // on the bill; an unknown bill id returns false.
            Assert.True(co.ModifyOrders(new CheckoutMethod { obId = ob, Discount = 0.5f, mCardNum = "C1" }));
            Assert.Equal("HY1", Scalar("select mid from openbills where obpaymoney = 40"));
            Assert.False(co.ModifyOrders(new CheckoutMethod { obId = "none", Discount = 0.5f }));
        }

        [Fact]
        public void ReturnedDishGivesMoneyBack()
        {
            string ob = Bill("ZD202401010001");
            // The bill is paid in full in cash.
            co.CashPayment(new CheckoutMethod { obId = ob, Money = 80 });
            var rf = new RetreatFoodBLL();
            // Records the returned B with its money 20 and the user.
            Assert.True(rf.InSertIntoDeleteBillItem(new CDeleteBillItem { obId = ob, msId = 2, msName = "B", msAmount = 1, msMoney = 20, uName = "admin" }));
            Assert.Equal(20m, Scalar("select msmoney from deletebillitem where obid = $1 and uname = 'admin'", ob));

            var bill = new COpenBills { obId = ob };
            // A refund of 81 exceeds the 80 paid and is refused; 20 lowers obclientpay, obrealpay
            // and the pay row to 60.
            Assert.False(rf.UpdateopClientPayAfterRetreat(bill, 81, 1));
            Assert.True(rf.UpdateopClientPayAfterRetreat(bill, 20, 1));
            Assert.Equal(60m, Scalar("select obrealpay from openbills where obclientpay = 60"));
            DataTable pays = rf.SelectPayTypeById(new CopPayType { obId = ob }).Tables[0];
            Assert.Equal(60m, pays.Rows[0]["opmoney"]);
            // Filtering also by pay type 3 returns no row for this bill.
            Assert.Equal(0, rf.SelectPayTypeById(new CopPayType { obId = ob, ptId = 3 }).Tables[0].Rows.Count);

            BLLFront.BLLFrontInsert(new CFront { qtId = "QT1", msId = 1, msName = "A", msPrice = 30, msAmount = 2 }, new ProductSpu { msId = 1, msAmount = 2 });
            // Cutting the counter line from 2 to 1 recomputes msmoney as 1 × 30; an unknown fId
            // returns false.
            Assert.True(rf.UpdateFrontByID(new CFront { fId = (int)Scalar("select fid from front"), msAmount = 1 }));
            Assert.Equal(30m, Scalar("select msmoney from front where msamount = 1"));
            Assert.False(rf.UpdateFrontByID(new CFront { fId = 99, msAmount = 1 }));

            BLLMembers.BLLMemberInsert(new CMembers { mId = "HY1", mCardNum = "C1", mMoney = 5 });
            // A balance of 5 plus 20 returned gives 25, read from the returned dataset.
            Assert.Equal(25m, rf.UpdateMMoneyById(new Members { mId = "HY1" }, 20).Tables[0].Rows[0]["mmoney"]);
        }
    }
}
