using System;
using System.Data;
using System.Globalization;
using CashRegister.Common;

namespace DA
{
    /// <summary>
    /// Payments and checkout of a bill. What is due is always worked out from the bill's lines:
    /// obmoney = sum of the bill's lines (billconsume, and front for a counter sale), obpaymoney = obmoney * obdiscount (2 decimals),
    /// paid = the six paid columns, leftpay = obpaymoney - paid.
    /// </summary>
    public class CheckoutMethodDal : DBBase
    {
        private const string StateSql =
            "select s.*, s.obpaymoney - s.paid as leftpay from (" +
            " select o.obid, o.rid, o.obstate, o.mid, o.obdiscount, t.obmoney," +
            " round(t.obmoney * o.obdiscount::numeric, 2) as obpaymoney," +
            " o.obrealpay + o.obbankpay + o.obcardpay + o.obpointpay + o.obcanjuan + o.obtuangou as paid," +
            " o.obrealpay, o.obbankpay, o.obcardpay, o.obpointpay, o.obcanjuan, o.obtuangou, o.obclientpay, o.obchange" +
            " from openbills o, lateral (select coalesce(sum(b.msmoney), 0) as obmoney from " + DBOpenBills.Lines + " b where b.obid = o.obid) t" +
            " where o.obid = $1) s";

        public CheckoutMethodDal() { }

        public CheckoutMethodDal(SqlHelpers sh) : base(sh) { }

        /// <summary>The bill's payment state (one row: due, paid, leftpay, paid columns), or null.</summary>
        private DataRow State(string obId)
        {
            DataTable dt = sh.ExecuteTable(StateSql, obId);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>The state of a bill that is still open; throws otherwise.</summary>
        private DataRow OpenState(string obId)
        {
            DataRow r = State(obId);
            if (r == null) throw new InvalidOperationException("账单不存在: " + obId);
            if ((int)r["obstate"] != 0) throw new InvalidOperationException("账单已结账或已撤销: " + obId);
            return r;
        }

        /// <summary>Checks a payment and returns the part of it that pays the bill.</summary>
        private decimal Check(CheckoutMethod c, int ptId)
        {
            decimal left = (decimal)OpenState(c.obId)["leftpay"];
            if (ptId == 1) return Math.Min(c.Money, Math.Max(left, 0)); // cash: the rest is change
            if (c.Money > left) throw new InvalidOperationException("支付金额超过未付金额: " + left);
            return c.Money;
        }

        /// <summary>Records the payment (oppaytype row + the bill's paid column; clientPay = cash handed over, 0 for other pay types); returns the state.</summary>
        private DataSet Record(CheckoutMethod c, int ptId, string column, decimal kept, decimal clientPay)
        {
            if (kept > 0)
                new DBopPayType(sh).DBopPayTypeInsert(new CopPayType { obId = c.obId, ptId = ptId, opMoney = kept });
            // column is one of the fixed paid columns named by this class, never caller input
            sh.ExecuteNonQuery("update openbills set " + column + " = " + column + " + $2, obclientpay = obclientpay + $3, obchange = obchange + $4 where obid = $1",
                c.obId, kept, clientPay, clientPay > 0 ? clientPay - kept : 0);
            Totals(c.obId);
            return sh.ExecuteDataSet(StateSql, c.obId);
        }

        /// <summary>Stores obmoney and obpaymoney as computed from the bill's lines and discount.</summary>
        internal void Totals(string obId)
        {
            sh.ExecuteNonQuery("update openbills o set obmoney = t.s, obpaymoney = round(t.s * o.obdiscount::numeric, 2) from (select coalesce(sum(msmoney), 0) as s from " + DBOpenBills.Lines + " l where obid = $1) t where o.obid = $1", obId);
        }

        /// <summary>Cash: only what is left to pay is kept, the rest is added to obchange.</summary>
        public DataSet CashPayment(CheckoutMethod checkoutmethod)
        {
            decimal kept = Check(checkoutmethod, 1);
            return Record(checkoutmethod, 1, "obrealpay", kept, checkoutmethod.Money);
        }

        public DataSet BankCardPayment(CheckoutMethod checkoutmethod)
        {
            return Record(checkoutmethod, 2, "obbankpay", Check(checkoutmethod, 2), 0);
        }

        /// <summary>Member card: lowers the balance of the card (refused when too low) and ties the member to the bill.</summary>
        public DataSet MSCardPayment(CheckoutMethod checkoutmethod)
        {
            decimal kept = Check(checkoutmethod, 3);
            object mid = sh.ExecuteScalar("update members set mmoney = mmoney - $1 where mcardnum = $2 and mstate = '正常' and mmoney >= $1 returning mid",
                kept, checkoutmethod.mCardNum);
            if (mid == null) throw new InvalidOperationException("会员卡不存在、不可用或余额不足: " + checkoutmethod.mCardNum);
            sh.ExecuteNonQuery("update openbills set mid = $2 where obid = $1", checkoutmethod.obId, mid);
            return Record(checkoutmethod, 3, "obcardpay", kept, 0);
        }

        public DataSet VoucherPayment(CheckoutMethod checkoutmethod)
        {
            return Record(checkoutmethod, 4, "obcanjuan", Check(checkoutmethod, 4), 0);
        }

        public DataSet GroupPurchasePayment(CheckoutMethod checkoutmethod)
        {
            return Record(checkoutmethod, 5, "obtuangou", Check(checkoutmethod, 5), 0);
        }

        /// <summary>Points (积分) paying part of the bill; the member's points are taken by DBMembers.PointReduce.</summary>
        internal DataSet PointPayment(CheckoutMethod checkoutmethod)
        {
            return Record(checkoutmethod, 6, "obpointpay", Check(checkoutmethod, 6), 0);
        }

        /// <summary>
        /// 结账: Money = cash handed over now; it must cover what is left to pay. Closes the bill,
        /// frees its room and returns the change to give back (obchange of the bill, which also
        /// holds change of earlier cash payments) - the caller shows 找零 after 结账.
        /// </summary>
        public decimal CheckOut(CheckoutMethod checkmethod)
        {
            decimal left = (decimal)OpenState(checkmethod.obId)["leftpay"];
            if (checkmethod.Money < left) throw new InvalidOperationException("支付金额不足, 还需支付: " + left);
            decimal kept = Math.Max(left, 0);
            int n = sh.ExecuteNonQuery("update openbills set obrealpay = obrealpay + $2, obclientpay = obclientpay + $3, obchange = obchange + $4, obstate = 1, obendtime = now(), uname = coalesce($5, uname) where obid = $1 and obstate = 0",
                checkmethod.obId, kept, checkmethod.Money, checkmethod.Money - kept, checkmethod.uName);
            if (n == 0) throw new InvalidOperationException("账单已结账: " + checkmethod.obId);
            if (kept > 0)
                new DBopPayType(sh).DBopPayTypeInsert(new CopPayType { obId = checkmethod.obId, ptId = 1, opMoney = kept });
            Totals(checkmethod.obId);
            sh.ExecuteNonQuery("update rooms set rstate = 0, robid = null, rtime = null where robid = $1", checkmethod.obId);
            return (decimal)sh.ExecuteScalar("select obchange from openbills where obid = $1", checkmethod.obId);
        }

        /// <summary>修改开台信息: people, remark, discount of an open bill (null / 0 = unchanged).</summary>
        public bool Singlestep(CheckoutMethod checkmethod)
        {
            int n = sh.ExecuteNonQuery("update openbills set obpeople = coalesce($2, obpeople), obremark = coalesce($3, obremark), obdiscount = case when $4 > 0 then $4 else obdiscount end where obid = $1 and obstate = 0",
                checkmethod.obId, checkmethod.obPeople, checkmethod.obRemark, checkmethod.Discount);
            Totals(checkmethod.obId);
            return n > 0;
        }

        /// <summary>修改订单: discount, member (by mId or card number), cashier of an open bill; totals recomputed.</summary>
        public bool ModifyOrders(CheckoutMethod checkmethod)
        {
            int n = sh.ExecuteNonQuery("update openbills set obdiscount = case when $2 > 0 then $2 else obdiscount end, mid = coalesce($3, (select mid from members where mcardnum = $4), mid), uname = coalesce($5, uname) where obid = $1 and obstate = 0",
                checkmethod.obId, checkmethod.Discount, checkmethod.mId, checkmethod.mCardNum, checkmethod.uName);
            Totals(checkmethod.obId);
            return n > 0;
        }

        /// <summary>
        /// 判断订单消费金额是否已经为0: what is still to pay on the bill, e.g. "0.00" once all is
        /// paid ("0.00" too for a bill without lines); null when there is no such bill.
        /// </summary>
        public string JudgeOrdersConsumption(CheckoutMethod checkmethod)
        {
            DataRow r = State(checkmethod.obId);
            return r == null ? null : ((decimal)r["leftpay"]).ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
