using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBMemberPayBills : DBBase
    {
        public DBMemberPayBills() { }

        public DBMemberPayBills(SqlHelpers sh) : base(sh) { }

        /// <summary>Inserts a top-up and raises the member's balance by money + give, in one
        /// transaction; returns the new top-up id.</summary>
        public int Add(CMemberPayBills payBills)
        {
            SqlHelpers tr = new SqlHelpers();
            tr.BeginTransaction();
            int id = new DBMemberPayBills(tr).Insert(payBills);
            tr.CommitTransaction();
            return id;
        }

        // The top-up row and the balance change, on this helper (inside the caller's transaction).
        internal int Insert(CMemberPayBills b)
        {
            int n = sh.ExecuteNonQuery("update members set mmoney = mmoney + $2 + $3 where mid = $1", b.mId, b.mpbMoney, b.mpbGive);
            if (n == 0)
            {
                sh.RollbackTransaction();
                throw new InvalidOperationException("会员不存在: " + b.mId);
            }
            return Convert.ToInt32(sh.ExecuteScalar(
                "insert into memberpaybills (mid, mpbmoney, mpbgive, mpbtime, uname) values ($1, $2, $3, coalesce($4, now()), $5) returning mpbid",
                b.mId, b.mpbMoney, b.mpbGive, b.mpbTime == default ? null : (object)DateTime.SpecifyKind(b.mpbTime, DateTimeKind.Unspecified), b.uName));
        }

        private static DateTime Day(DateTime date)
        {
            return DateTime.SpecifyKind(date.Date, DateTimeKind.Unspecified);
        }

        /// <summary>当天充值的总额: the money paid in on date's day (the gift part is not money received).</summary>
        public decimal GetAllRechargeMoney(DateTime date)
        {
            return (decimal)sh.ExecuteScalar("select coalesce(sum(mpbmoney), 0) from memberpaybills where mpbtime >= $1 and mpbtime < $1 + interval '1 day'", Day(date));
        }

        /// <summary>当天以前的总额: the money paid in before date's day.</summary>
        public decimal GetAllRechargeMoneyHistory(DateTime date)
        {
            return (decimal)sh.ExecuteScalar("select coalesce(sum(mpbmoney), 0) from memberpaybills where mpbtime < $1", Day(date));
        }

        /// <summary>获取充值详细表: top-ups with the member's card, name and phone. strWhere is the
        /// caller's condition on those columns (with or without a leading "where"), appended as
        /// given; empty means all.</summary>
        public DataSet GetPayDetail(string strWhere)
        {
            string sql = @"select * from (select p.mpbid, p.mid, m.mcardnum, m.mname, m.mphone, p.mpbmoney, p.mpbgive, p.mpbtime, p.uname
                from memberpaybills p left join members m on m.mid = p.mid) t ";
            string w = (strWhere ?? "").Trim();
            if (w != "")
                sql += (w.StartsWith("where ", StringComparison.OrdinalIgnoreCase) ? "" : "where ") + w;
            return sh.ExecuteDataSet(sql + " order by mpbtime, mpbid");
        }
    }
}
