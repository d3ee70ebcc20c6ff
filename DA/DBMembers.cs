using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBMembers : DBBase
    {
        public DBMembers() { }

        public DBMembers(SqlHelpers sh) : base(sh) { }

        // A member row with its grade name.
        // (mbirthday as timestamp: a date column would come back as DateOnly, which CMembers.mBirthday can't take)
        internal const string Select = "select m.mid, m.mcardnum, m.mname, m.mspell, m.msex, m.mphone, m.mgid, g.mgname, m.mmoney, m.mpoint, m.mstate, "
            + "m.mbirthday::timestamp as mbirthday, m.maddr1, m.maddr2, m.maddr3, m.mtime from members m left join membergrade g on g.mgid = m.mgid ";

        /// <summary>注册会员: inserts the member and its first top-up, and raises the balance by it, in one transaction.</summary>
        public void AddMemberAndBills(CMembers m, CMemberPayBills bills)
        {
            SqlHelpers tr = new SqlHelpers();
            tr.BeginTransaction();
            if (string.IsNullOrEmpty(m.mId)) m.mId = new DBMembers(tr).DBGetNewHY();
            new DBMembers(tr).Insert(m);
            bills.mId = m.mId;
            new DBMemberPayBills(tr).Insert(bills);
            tr.CommitTransaction();
        }

        /// <summary>'HY' + (the largest number of the existing 'HY' ids + 1), four digits at least.</summary>
        public string DBGetNewHY()
        {
            object max = sh.ExecuteScalar("select max(substring(mid from 3)::bigint) from members where mid ~ '^HY[0-9]+$'");
            return "HY" + (Convert.ToInt64(max ?? 0L) + 1).ToString("D4");
        }

        /// <summary>余额转让: id1 gives money (its balance goes down by money), id2 receives money1
        /// (its balance goes up by money1), in one transaction. Throws, changing nothing, when id1
        /// lacks the money or either member is missing.</summary>
        public void DBGiveMoney(string id1, decimal money, string id2, decimal money1)
        {
            SqlHelpers tr = new SqlHelpers();
            tr.BeginTransaction();
            int n = tr.ExecuteNonQuery("update members set mmoney = mmoney - $2 where mid = $1 and mmoney >= $2", id1, money);
            n += tr.ExecuteNonQuery("update members set mmoney = mmoney + $2 where mid = $1", id2, money1);
            if (n != 2)
            {
                tr.RollbackTransaction();
                throw new InvalidOperationException("转让失败: 余额不足或会员不存在");
            }
            tr.CommitTransaction();
        }

        /// <summary>会员积分: one point per whole yuan paid (fractions dropped).</summary>
        public void DBMemberPoint(string mId, double moneyPay)
        {
            DBMembersUpPoint(mId, (int)Math.Floor(moneyPay));
        }

        /// <summary>The member with this card number (all columns, mCardNum and mMoney among them).</summary>
        public DataSet DBMemberCardNumQuery(string mCardNum)
        {
            return sh.ExecuteDataSet(Select + "where m.mcardnum = $1", mCardNum);
        }

        /// <summary>Members of the grade with this name.</summary>
        public DataSet DBMemberDJsQuery(string mgName)
        {
            return sh.ExecuteDataSet(Select + "where g.mgname = $1 order by m.mid", mgName);
        }

        public DataSet DBMemberIDsQuery(string mId)
        {
            return sh.ExecuteDataSet(Select + "where m.mid = $1", mId);
        }

        internal int Insert(CMembers m)
        {
            return sh.ExecuteNonQuery(
                "insert into members (mid, mcardnum, mname, mspell, msex, mphone, mgid, mmoney, mpoint, mstate, mbirthday, maddr1, maddr2, maddr3) values ($1, $2, $3, $4, $5, $6, $7, $8, $9, coalesce($10, '正常'), $11, $12, $13, $14)",
                m.mId, m.mCardNum, m.mName, m.mSpell, m.mSex, m.mPhone, m.mgId, m.mMoney, m.mPoint, m.mState, m.mBirthday, m.mAddr1, m.mAddr2, m.mAddr3);
        }

        public void DBMemberInsert(CMembers m)
        {
            Insert(m);
        }

        /// <summary>Members whose name contains the text.</summary>
        public DataSet DBMemberNamesQuery(string mName)
        {
            return sh.ExecuteDataSet(Select + "where m.mname like '%' || $1 || '%' order by m.mid", mName);
        }

        public DataSet DBMemberNamesQueryPhoneNum(string PhoneNum)
        {
            return sh.ExecuteDataSet(Select + "where m.mphone = $1", PhoneNum);
        }

        public DataSet DBMemberQueryByPhone(string telphone)
        {
            return DBMemberNamesQueryPhoneNum(telphone);
        }

        /// <summary>Changes the member's own fields; balance and points change only through
        /// top-ups, transfers and the point methods.</summary>
        public void DBMemberUpdate(CMembers m)
        {
            Update(m);
        }

        internal int Update(CMembers m)
        {
            return sh.ExecuteNonQuery(
                "update members set mcardnum = $2, mname = $3, mspell = $4, msex = $5, mphone = $6, mgid = $7, mstate = coalesce($8, mstate), mbirthday = $9, maddr1 = $10, maddr2 = $11, maddr3 = $12 where mid = $1",
                m.mId, m.mCardNum, m.mName, m.mSpell, m.mSex, m.mPhone, m.mgId, m.mState, m.mBirthday, m.mAddr1, m.mAddr2, m.mAddr3);
        }

        /// <summary>Members whose birthday (month and day, any year) lies from start to end; when
        /// end's month/day comes before start's the range runs over the new year (Dec 20 - Jan 10).</summary>
        public DataSet DBMembersBirthday(DateTime start, DateTime end)
        {
            return sh.ExecuteDataSet(Select + @"where m.mbirthday is not null and (case when $1 <= $2
                then to_char(m.mbirthday, 'MMDD') between $1 and $2
                else to_char(m.mbirthday, 'MMDD') >= $1 or to_char(m.mbirthday, 'MMDD') <= $2 end)
                order by to_char(m.mbirthday, 'MMDD')", start.ToString("MMdd"), end.ToString("MMdd"));
        }

        /// <summary>根据会员卡号查询会员ID.</summary>
        public DataSet DBMembersCardNumtomIdQuery(string mCardNum)
        {
            return sh.ExecuteDataSet("select mid from members where mcardnum = $1", mCardNum);
        }

        public void DBMembersDelete(string mId)
        {
            sh.ExecuteNonQuery("delete from members where mid = $1", mId);
        }

        /// <summary>The balance as text, null when there is no such member.</summary>
        public string DBMembersGetMoney(string mId)
        {
            return sh.ExecuteScalar("select mmoney from members where mid = $1", mId)?.ToString();
        }

        public DataSet DBMembersQuery()
        {
            return sh.ExecuteDataSet(Select + "order by m.mid");
        }

        /// <summary>根据会员ID查询号码: the member with this id (all columns, mCardNum and mMoney among them).</summary>
        public DataSet DBMembersQuery2(string mId)
        {
            return DBMemberIDsQuery(mId);
        }

        public List<CMembers> DBMembersQueryID()
        {
            return sh.Query<CMembers>(Select + "order by m.mid");
        }

        /// <summary>All members with readable column titles and the grade name.</summary>
        public DataSet DBMembersQueryWithTitle()
        {
            return sh.ExecuteDataSet(@"select m.mid as ""会员编号"", m.mcardnum as ""卡号"", m.mname as ""姓名"",
                m.mspell as ""简拼"", m.msex as ""性别"", m.mphone as ""电话"", g.mgname as ""会员等级"",
                m.mmoney as ""余额"", m.mpoint as ""积分"", m.mstate as ""状态"", m.mbirthday::timestamp as ""生日"",
                m.maddr1 as ""地址1"", m.maddr2 as ""地址2"", m.maddr3 as ""地址3"", m.mtime as ""注册时间""
                from members m left join membergrade g on g.mgid = m.mgid order by m.mid");
        }

        public void DBMembersUpAddress(string mId, string addr1, string addr2, string addr3)
        {
            sh.ExecuteNonQuery("update members set maddr1 = $2, maddr2 = $3, maddr3 = $4 where mid = $1", mId, addr1, addr2, addr3);
        }

        /// <summary>Adds money (negative takes it off) to the balance; true when the member exists.</summary>
        public bool DBMembersUpMoney(string mId, double money)
        {
            return sh.ExecuteNonQuery("update members set mmoney = mmoney + $2 where mid = $1", mId, (decimal)money) > 0;
        }

        public void DBMembersUpPoint(string mId, int point)
        {
            sh.ExecuteNonQuery("update members set mpoint = mpoint + $2 where mid = $1", mId, point);
        }

        public bool DBMembersUpState(string mId, string mState)
        {
            return sh.ExecuteNonQuery("update members set mstate = $2 where mid = $1", mId, mState) > 0;
        }

        /// <summary>Members whose spelling contains the text, any case.</summary>
        public List<CMembers> DBMembersQueryMsSpell(string spell)
        {
            return sh.Query<CMembers>(Select + "where m.mspell ilike '%' || $1 || '%' order by m.mid", spell);
        }

        /// <summary>会员减积分: takes mPoint points off the card's member and records them as bill
        /// obId's point payment (one point pays one yuan), in one transaction. Returns the rows
        /// changed: 1 when done, 0 (nothing taken) when the card is unknown or has fewer points, or
        /// the bill is not open or has less than mPoint left to pay.</summary>
        public int PointReduce(string cardNum, int mPoint, string obId)
        {
            // disposing rolls back whatever is not committed, the points taken included
            using SqlHelpers tr = new SqlHelpers();
            tr.BeginTransaction();
            int n = tr.ExecuteNonQuery("update members set mpoint = mpoint - $2 where mcardnum = $1 and mpoint >= $2 and $2 >= 0", cardNum, mPoint);
            try
            {
                if (n > 0) new CheckoutMethodDal(tr).PointPayment(new CheckoutMethod { obId = obId, Money = mPoint });
            }
            catch (InvalidOperationException)
            {
                return 0;
            }
            tr.CommitTransaction();
            return n;
        }

        /// <summary>Registers a member with these fields under a new HY id.</summary>
        public void SureLoad(string cardNum, string name, string nameSpell, string telephone, string sex)
        {
            Insert(new CMembers { mId = DBGetNewHY(), mCardNum = cardNum, mName = name, mSpell = nameSpell, mPhone = telephone, mSex = sex });
        }
    }
}
