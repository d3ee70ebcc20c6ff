/*
 * Covers the member side through both the static BLLMembers calls and MembersControl: new ids,
 * listings and searches, card lookups, updates and deletes, top-ups and transfers, points and
 * grades. Member builds a member with phone "139" plus the card number and a fixed birthday; Grade
 * inserts a grade and reads its id back by name. Member ids are HY plus a four-digit number, and
 * many asserts rely on the ids earlier inserts in the same test were given.
 */
using System;
using System.Linq;
using CashRegister.Common;
using Xunit;

namespace BLL.Tests
{
    public class MembersTests : DbTest
    {
        /// <summary>
        /// A null mgId leaves the member without a grade.
        /// </summary>
        private static CMembers Member(string id, string card, string name, string spell, int? mgId = null)
        {
            return new CMembers { mId = id, mCardNum = card, mName = name, mSpell = spell, mPhone = "139" + card, mgId = mgId, mBirthday = new DateTime(1990, 12, 25) };
        }

        private static int Grade(string name, float discount = 0.9f, int point = 100)
        {
            BLLMemberGrade.BLLMemberGradeInsert(new CMemberGrade { mgName = name, mgDiscount = discount, mgPoint = point });
            // The id is read back by name, so grade names stay distinct within a test.
            return BLLMemberGrade.BLLMemberGradeID(name);
        }

        [Fact]
        public void NewIdsListingsAndSearches()
        {
            int g = Grade("金卡");
            // On an empty table the next id is HY0001; SureLoad below picks its own id, HY0002, so
            // the next is HY0003.
            Assert.Equal("HY0001", BLLMembers.BLLGetNewHY());
            BLLMembers.BLLMemberInsert(Member("HY0001", "C1", "张三", "zs", g));
            BLLMembers.SureLoad("C2", "李四", "ls", "13800", "男");
            Assert.Equal("HY0003", BLLMembers.BLLGetNewHY());

            Assert.Equal(2, BLLMembers.BLLMembersQuery().Tables[0].Rows.Count);
            var titled = BLLMembers.BLLMembersQueryWithTitle().Tables[0];
            // The titled listing shows the grade name under a Chinese heading instead of the grade
            // id.
            Assert.Equal("金卡", titled.Rows[0]["会员等级"]);
            // Spell search matches upper-case LS against the stored ls.
            Assert.Equal("HY0002", BLLMembers.BLLMembersQueryMsSpell("LS").Single().mId);
            Assert.Equal("李四", BLLMembers.BLLMembersIDQuery("HY0002").Tables[0].Rows[0]["mname"]);
            Assert.Equal("HY0002", BLLMembers.BLLMembersphone("13800").Tables[0].Rows[0]["mid"]);
            Assert.Equal("HY0001", BLLMembers.BLLMembersCardNumTomIdQuery("C1").Tables[0].Rows[0]["mid"]);
            Assert.Equal("HY0001", BLLMembers.BLLMembersDJQuery("金卡").Tables[0].Rows[0]["mid"]);
            // Name search matches on part of the name.
            Assert.Single(BLLMembers.BLLMembersNameQuery("张").Tables[0].Rows);
            Assert.Equal(2, BLLMembers.BLLMembersQueryID().Count);

            var mc = new MembersControl();
            Assert.Equal("张三", mc.SearchBymName("张").Single().mName);
            // The grade id goes in as text; text that isn't a number gives an empty name instead
            // of an error.
            Assert.Equal("金卡", mc.GetMtnameFromMtid(g.ToString()));
            Assert.Equal("", mc.GetMtnameFromMtid("abc"));
        }

        [Fact]
        public void CardLookupsFoundAndMissing()
        {
            BLLMembers.BLLMemberInsert(Member("HY0001", "C1", "张三", "zs"));
            // A balance set to 50.5 comes back as text with two decimals, "50.50".
            BLLMembers.BLLMembersUpMoney("HY0001", 50.5);
            Assert.Equal("C1", BLLMembers.GetmCardNum("C1"));
            Assert.Equal("50.50", BLLMembers.GetCarMoneyByCardNum("C1"));
            // A missing card gives an empty card number and a balance of "0"; the 2 variants look
            // up by member id instead of card.
            Assert.Equal("", BLLMembers.GetmCardNum("NOPE"));
            Assert.Equal("0", BLLMembers.GetCarMoneyByCardNum("NOPE"));
            Assert.Equal("C1", BLLMembers.GetmCardNum2("HY0001"));
            Assert.Equal("50.50", BLLMembers.GetCarMoneyByCardNum2("HY0001"));
            Assert.Equal("0", BLLMembers.GetCarMoneyByCardNum2("HY9999"));
        }

        [Fact]
        public void UpdateStateAddressBirthdayAndDelete()
        {
            BLLMembers.BLLMemberInsert(Member("HY0001", "C1", "张三", "zs"));
            var m = Member("HY0001", "C9", "张三丰", "zsf");
            m.mBirthday = new DateTime(1980, 1, 5);
            // Update is keyed by mId, so card and birthday change on HY0001 as checked below.
            BLLMembers.BLLMemberUpdate(m);
            Assert.True(BLLMembers.BLLMembersUpState("HY0001", "挂失"));
            // A missing member id returns false.
            Assert.False(BLLMembers.BLLMembersUpState("HY0404", "挂失"));
            // The third address is passed as null; only the second is checked.
            BLLMembers.BLLMembersUpAddress("HY0001", "a1", "a2", null);
            var row = BLLMembers.BLLMembersIDQuery("HY0001").Tables[0].Rows[0];
            Assert.Equal("C9", row["mcardnum"]);
            Assert.Equal("挂失", row["mstate"]);
            Assert.Equal("a2", row["maddr2"]);

            // birthdays by month/day, across the new year too
            Assert.Single(BLLMembers.BLLMembersBirthday(new DateTime(2024, 12, 20), new DateTime(2025, 1, 10)).Tables[0].Rows);
            // The updated birthday in early January falls in the year-crossing window and on the
            // last day of the second window, so the end day counts; the third window runs from
            // February to year end and misses it.
            Assert.Single(BLLMembers.BLLMembersBirthday(new DateTime(2030, 1, 1), new DateTime(2030, 1, 5)).Tables[0].Rows);
            Assert.Empty(BLLMembers.BLLMembersBirthday(new DateTime(2024, 2, 1), new DateTime(2024, 12, 31)).Tables[0].Rows);

            BLLMembers.BLLMembersDelete("HY0001");
            Assert.Empty(BLLMembers.BLLMembersQuery().Tables[0].Rows);
        }

        [Fact]
        public void MembersControlSaveDeleteAndErrors()
        {
            int g = Grade("银卡");
            var mc = new MembersControl();
            // SaveMembers returns 1 per saved member and -1 for a card already in use; ids come
            // out HY0001 to HY0003 in order.
            Assert.Equal(1, mc.SaveMembers(new Members { mCardNum = "C1", mName = "甲", mgId = g }));
            Assert.Equal(1, mc.SaveMembers(new Members { mCardNum = "C2", mName = "乙" }));
            Assert.Equal(1, mc.SaveMembers(new Members { mCardNum = "C3", mName = "丙" }));
            Assert.Equal(-1, mc.SaveMembers(new Members { mCardNum = "C1", mName = "重复卡" }));

            // A grade id filters to the one member of that grade; text that isn't a number lists
            // all three.
            Assert.Single(mc.GetDataSet(g.ToString()).Tables[0].Rows);
            Assert.Equal(3, mc.GetDataSet("bad").Tables[0].Rows.Count);
            Assert.Equal(3, mc.GetMemberList().Count);

            var one = mc.GetOneMembers("HY0002");
            one.mName = "乙2";
            // UpdateMembers returns false for an unknown id, and GetOneMembers returns null for
            // it.
            Assert.True(mc.UpdateMembers(one));
            Assert.Equal("乙2", mc.GetOneMembers("HY0002").mName);
            Assert.False(mc.UpdateMembers(new Members { mId = "HY0404" }));
            Assert.Null(mc.GetOneMembers("HY0404"));

            // deleteSomeMembers takes the ids as one quoted, comma-separated string.
            Assert.True(mc.deleteSomeMembers("'HY0001', 'HY0002'"));
            Assert.Equal("HY0003", mc.GetMemberList().Single().mId);
            Assert.True(mc.deleteOneMember("HY0003"));
            // Deleting the same member again returns false.
            Assert.False(mc.deleteOneMember("HY0003"));
        }

        [Fact]
        public void TopUpsBalanceAndTransfer()
        {
            // A null id gets HY0001; the balance is top-up plus gift, 100 + 20 = 120.
            BLLMembers.AddMemberAndBills(Member(null, "C1", "张三", "zs"), new CMemberPayBills { mpbMoney = 100, mpbGive = 20, uName = "admin" });
            Assert.Equal("120.00", BLLMembers.BLLMembersGetMoney("HY0001"));
            BLLMembers.BLLMemberInsert(Member("HY0002", "C2", "李四", "ls"));

            // Add returns the new pay-bill id and raises the balance: 50 + 30 = 80.
            int id = BLLMemberPayBills.Add(new CMemberPayBills { mId = "HY0002", mpbMoney = 50, mpbGive = 0 });
            Assert.True(id > 0);
            BLLMemberPayBills.Add(new CMemberPayBills { mId = "HY0002", mpbMoney = 30, mpbTime = DateTime.Today.AddDays(-3) });
            Assert.Equal("80.00", BLLMembers.BLLMembersGetMoney("HY0002"));
            // A top-up for an unknown member throws.
            Assert.Throws<InvalidOperationException>(() => BLLMemberPayBills.Add(new CMemberPayBills { mId = "HY0404", mpbMoney = 1 }));

            // Recharge sums leave out the gift: today 100 + 50 = 150, while the top-up dated three
            // days back counts in the history figure, 30.
            Assert.Equal(150m, BLLMemberPayBills.GetAllRechargeMoney(DateTime.Now));
            Assert.Equal(30m, BLLMemberPayBills.GetAllRechargeMoneyHistory(DateTime.Now));
            // An empty filter lists all three top-ups; the text is a condition on columns such as
            // mname, giving 李四's two.
            Assert.Equal(3, BLLMemberPayBills.GetPayDetail("").Tables[0].Rows.Count);
            var d = BLLMemberPayBills.GetPayDetail("mname = '李四'").Tables[0];
            Assert.Equal(2, d.Rows.Count);

            // transfer: HY0001 gives 20, HY0002 receives 20
            BLLMembers.BLLGiveMoney("HY0001", 20, "HY0002", 20);
            // After the transfer: 120 - 20 = 100 and 80 + 20 = 100.
            Assert.Equal("100.00", BLLMembers.BLLMembersGetMoney("HY0001"));
            Assert.Equal("100.00", BLLMembers.BLLMembersGetMoney("HY0002"));
            // not enough money: nothing changes
            Assert.ThrowsAny<Exception>(() => BLLMembers.BLLGiveMoney("HY0001", 500, "HY0002", 500));
            // The refused 500 transfer does not credit the receiver.
            Assert.Equal("100.00", BLLMembers.BLLMembersGetMoney("HY0002"));
        }

        [Fact]
        public void PointsEarnedAndReduced()
        {
            BLLMembers.BLLMemberInsert(Member("HY0001", "C1", "张三", "zs"));
            // 99.9 points then 10 more give 109, so the fraction of 99.9 is dropped.
            BLLMembers.BLLMemberPoint("HY0001", 99.9);
            BLLMembers.BLLMembersUpPoint("HY0001", 10);
            Assert.Equal(109, BLLMembers.BLLMembersQueryID().Single().mPoint);
            string ob = "ZD202401010001";
            BLLOpenBills.BLLOpenBillsInsert(new COpenBills { obId = ob, obTime = DateTime.Now });
            int a = BLLMenus.BLLMenusInsert(new CashRegister.Common.Product.ProductSpu { msName = "A", msPrice = 40, msStock = 5 });
            BLLBillConsume.BLLBillConsumeInsertList(new CBillConsume { obId = ob, msId = a, msName = "A", msPrice = 40, msAmount = 2 }, new CashRegister.Common.Product.ProductSpu { msId = a, msAmount = 2 });
            // PointReduce returns 0 and takes nothing when the member has fewer points than asked
            // or the points exceed the bill's 2 × 40 = 80.
            Assert.Equal(0, BLLMembers.PointReduce("C1", 200, ob)); // fewer points
            Assert.Equal(0, BLLMembers.PointReduce("C1", 100, ob)); // more than the bill's 80
            Assert.Equal(109, BLLMembers.BLLMembersQueryID().Single().mPoint);
            // 60 points are taken: 109 - 60 = 49, leaving 80 - 60 = 20 due.
            Assert.Equal(1, BLLMembers.PointReduce("C1", 60, ob));
            Assert.Equal(49, BLLMembers.BLLMembersQueryID().Single().mPoint);
            var co = new CheckoutMethodBll();
            Assert.Equal("20.00", co.JudgeOrdersConsumption(new CheckoutMethod { obId = ob }));
            co.CheckOut(new CheckoutMethod { obId = ob, Money = 20 });
            // After checkout today's point payments total 60.
            Assert.Equal(60m, BLLOpenBills.BLLGetPointPay(DateTime.Today));
            // Points can't be used on a closed bill: 0 returned, points stay 49.
            Assert.Equal(0, BLLMembers.PointReduce("C1", 10, ob)); // bill closed
            Assert.Equal(49, BLLMembers.BLLMembersQueryID().Single().mPoint);
        }

        [Fact]
        public void GradesAndDeleteCheck()
        {
            int g = Grade("金卡", 0.8f, 500);
            // Point threshold, discount and name read back for the new grade.
            Assert.Equal(500, BLLMemberGrade.BLLMemberGradePoint("金卡"));
            Assert.Equal(0.8f, BLLMemberGrade.BLLMemberGradeDiscount(g));
            Assert.Equal("金卡", BLLMemberGrade.BLLMemberMgName(g));
            // The update keeps the id, so the single grade reads 钻石卡 through both BLLMemberGrade
            // and MembersControl.
            BLLMemberGrade.BLLMemberGradeUpdate(new CMemberGrade { mgId = g, mgName = "钻石卡", mgDiscount = 0.7f, mgPoint = 900 });
            Assert.Equal("钻石卡", BLLMemberGrade.BLLMemberGradeQuery().Single().mgName);
            Assert.Equal("钻石卡", new MembersControl().GetMemberGradeList().Single().mgName);

            BLLMembers.BLLMemberInsert(Member("HY0001", "C1", "张三", "zs", g));
            // A grade still used by a member fails the delete check; once the member is deleted it
            // passes and the grade can be removed.
            Assert.False(BLLMemberGrade.BLLMemberDeleteCheck(g));
            BLLMembers.BLLMembersDelete("HY0001");
            Assert.True(BLLMemberGrade.BLLMemberDeleteCheck(g));
            BLLMemberGrade.BLLMemberGradeDelete(g);
            Assert.Empty(BLLMemberGrade.BLLMemberGradeQuery());
        }
    }
}
