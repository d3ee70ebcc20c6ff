using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    /// <summary>Daily accounts (one per day): a day's account closes its bills ("History" reports).</summary>
    public class DBAccountday : DBBase
    {
        public DBAccountday() { }

        public DBAccountday(SqlHelpers sh) : base(sh) { }

        public bool DelAccountDayByID(int id)
        {
            return sh.ExecuteNonQuery("delete from t_account_date where id = $1", id) > 0;
        }

        /// <summary>Accounts with accdate in [startdate, enddate] (days); an inverted range gives a message and no rows.</summary>
        public DataTable GetAccountByDate(DateTime startdate, DateTime enddate, ref string message)
        {
            if (startdate.Date > enddate.Date)
            {
                message = "开始日期不能晚于结束日期";
                return new DataTable();
            }
            return sh.ExecuteTable("select id, accdate, accmoney, accbills, uname, acctime from t_account_date where accdate between $1 and $2 order by accdate",
                startdate.Date, enddate.Date);
        }

        /// <summary>Closes a day (accDate, today when unset); money and bills default (both 0) to that day's checked-out bills. Returns the new id.</summary>
        public int T_Account_date_Insert(CTaccount_date cacc)
        {
            DateTime day = cacc.accDate == default(DateTime) ? DateTime.Today : cacc.accDate.Date;
            bool given = cacc.accMoney != 0 || cacc.accBills != 0;
            return Convert.ToInt32(sh.ExecuteScalar(
                "insert into t_account_date (accdate, accmoney, accbills, uname) select $1, coalesce($3, sum(o.obpaymoney), 0), coalesce($4, count(*)), $5 "
                + "from openbills o where o.obstate = 1 and o.obtime >= $1 and o.obtime < $2 returning id",
                day, day.AddDays(1), given ? cacc.accMoney : (object)null, given ? cacc.accBills : (object)null, cacc.uName));
        }
    }
}
