using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    /// <summary>退菜: money, front-sale lines, the returned-dish record, payments and member balance.</summary>
    public class RetreatFoodDal : DBBase
    {
        public RetreatFoodDal() { }

        public RetreatFoodDal(SqlHelpers sh) : base(sh) { }

        /// <summary>
        /// 将退菜记录保存到表中: only the record; the caller takes the line off the bill
        /// (BLLBillConsumeDeleteList) and puts the stock back (BLLMenusDeleteUpdataMoney) itself.
        /// </summary>
        public bool InSertIntoDeleteBillItem(CDeleteBillItem cDeleteBillItem)
        {
            return sh.ExecuteNonQuery("insert into deletebillitem (obid, msid, msname, msamount, msmoney, uname, dtime) values ($1, $2, $3, $4, $5, $6, $7)",
                cDeleteBillItem.obId, cDeleteBillItem.msId, cDeleteBillItem.msName, cDeleteBillItem.msAmount, cDeleteBillItem.msMoney,
                cDeleteBillItem.uName, cDeleteBillItem.dTime == default(DateTime) ? DateTime.Now : cDeleteBillItem.dTime) > 0;
        }

        /// <summary>根据Id查询支付方式: the bill's payments summed by pay type (only ptId's when ptId > 0).</summary>
        public DataSet SelectPayTypeById(CopPayType copPayType)
        {
            return sh.ExecuteDataSet(
                "select o.obid, o.ptid, p.ptname, sum(o.opmoney) as opmoney from oppaytype o join paytype p on p.ptid = o.ptid where o.obid = $1 and ($2 <= 0 or o.ptid = $2) group by o.obid, o.ptid, p.ptname order by o.ptid",
                copPayType.obId, copPayType.ptId);
        }

        /// <summary>修改商品数量: sets a front-sale line's quantity and its money (price * quantity).</summary>
        public bool UpdateFrontByID(CFront cFront)
        {
            // a counter-sale bill (openbills.obid = front.qtid) keeps its consumption total in step
            sh.ExecuteNonQuery("update openbills o set obmoney = o.obmoney + f.msprice * $2 - f.msmoney from front f where f.fid = $1 and o.obid = f.qtid", cFront.fId, cFront.msAmount);
            return sh.ExecuteNonQuery("update front set msamount = $2, msmoney = msprice * $2 where fid = $1", cFront.fId, cFront.msAmount) > 0;
        }

        /// <summary>更新会员余额: adds money back to the member's balance (by mId, else card number); returns the member row.</summary>
        public DataSet UpdateMMoneyById(Members members, decimal money)
        {
            return sh.ExecuteDataSet("update members set mmoney = mmoney + $1 where mid = $2 or ($2 is null and mcardnum = $3) returning *",
                money, members.mId, members.mCardNum);
        }

        /// <summary>
        /// 更新(现金，支付宝，微信)支付方式: after msAmount of a dish was returned, gives Money back
        /// from the bill's cash-like payment (obrealpay and obclientpay, with a negative cash row in oppaytype) and
        /// stores the bill totals again from its remaining lines. False when the bill has less cash
        /// paid than Money.
        /// </summary>
        public bool UpdateopClientPayAfterRetreat(COpenBills cOpenBills, decimal Money, int msAmount)
        {
            int n = sh.ExecuteNonQuery("update openbills set obrealpay = obrealpay - $2, obclientpay = obclientpay - $2 where obid = $1 and obrealpay >= $2",
                cOpenBills.obId, Money);
            if (n == 0) return false;
            new CheckoutMethodDal(sh).Totals(cOpenBills.obId);
            new DBopPayType(sh).DBopPayTypeInsert(new CopPayType { obId = cOpenBills.obId, ptId = 1, opMoney = -Money });
            return true;
        }
    }
}
