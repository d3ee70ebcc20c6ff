using CashRegister.Common;
using System.Data;



namespace BLL
{
    public class RetreatFoodBLL
    {
        private DA.RetreatFoodDal rd = new DA.RetreatFoodDal();
        /// <summary>
        /// 更新(现金，支付宝，微信)支付方式
        /// </summary>
        /// <param name="cOpenBills"></param>
        /// <param name="Money"></param>
        /// <param name="msAmount"></param>
        /// <returns></returns>
        public bool UpdateopClientPayAfterRetreat(COpenBills cOpenBills, decimal Money, int msAmount)
        {
            return rd.UpdateopClientPayAfterRetreat(cOpenBills, Money, msAmount);
        }
        /// <summary>
        /// 修改商品数量
        /// </summary>
        /// <param name="cFront"></param>
        /// <returns></returns>
        public bool UpdateFrontByID(CFront cFront)
        {
            return rd.UpdateFrontByID(cFront);
        }

        /// <summary>
        /// 将退菜记录保存到表中
        /// </summary>
        /// <param name="cDeleteBillItem"></param>
        /// <returns></returns>
        public bool InSertIntoDeleteBillItem(CDeleteBillItem cDeleteBillItem)
        {
            return rd.InSertIntoDeleteBillItem(cDeleteBillItem);
        }
        /// <summary>
        /// 根据Id查询支付方式
        /// </summary>
        /// <param name="copPayType"></param>
        /// <returns></returns>
        public DataSet SelectPayTypeById(CopPayType copPayType)
        {
            return rd.SelectPayTypeById(copPayType);
        }
        /// <summary>
        /// 更新会员余额
        /// </summary>
        /// <param name="members"></param>
        /// <param name="money"></param>
        /// <returns></returns>
        public DataSet UpdateMMoneyById(Members members, decimal money)
        {
            return rd.UpdateMMoneyById(members, money);
        }
    }
}
